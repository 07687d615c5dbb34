/*
 * Turns a numeric value into a 0x8009 set holding value/100 as a float under key 0xA002, so -20
 * becomes -0.2f. The set type is fixed, not SetId.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundPictureContrastActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet pTalretecParameterSet = new HncParameterSet(0x8009);
            pTalretecParameterSet.SetFloat(0xA002, 10, Convert.ToSingle(value / 100.0));
            return pTalretecParameterSet;
        }
    }
}

using System;
using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Controls.Views;
using Hsl.Define;
using TalretecParameterSetModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundPictureBrightnessActor : HslNumberEditableActor
    {
        protected override TalretecParameterSet OnGetParameterSet(double value)
        {
            TalretecParameterSet pTalretecParameterSet = new TalretecParameterSet(0x8009);
            // The percentage becomes a fraction, so 30 is sent as 0.3.
            pTalretecParameterSet.SetFloat(0xA001, 10, Convert.ToSingle(value / 100.0));
            return pTalretecParameterSet;
        }
    }
}

/*
 * Builds a nested parameter set from one numeric value for the number-editable base class. The
 * value is divided by 100 and stored as a float in a 0x8005 set. That set is then wrapped outward
 * through sets 0x800E, 0x8013, 0x8014 and 0x8024, and the outermost goes under key 0x7000 of the
 * set typed by SetId.
 */
using System;
using Hnc.Controls;
using Hsl.Define;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundFillImageTransparencyActor : HslNumberEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(double value)
        {
            HncParameterSet set = new HncParameterSet(this.SetId);
            HncParameterSet effects = new HncParameterSet(0x8005);
            // The value is a percentage: 40 is stored as 0.4f.
            effects.SetFloat(0xA001, 10, System.Convert.ToSingle(value / 100.0));

            HncParameterSet filter = new HncParameterSet(0x800E);
            filter.SetItemSet(0xA002, effects);

            HncParameterSet image = new HncParameterSet(0x8013);
            image.SetItemSet(0xA00E, filter);

            HncParameterSet tempPicture = new HncParameterSet(0x8014);
            tempPicture.SetItemSet(0xA006, image);
            tempPicture.SetUInt(0xA002, 6, 3);
            tempPicture.SetItemSet(0xA006, image);

            HncParameterSet info = new HncParameterSet(0x8024);
            info.SetItemSet(0xA002, tempPicture);

            set.SetItemSet(0x7000, info);
            return set;
        }
    }
}

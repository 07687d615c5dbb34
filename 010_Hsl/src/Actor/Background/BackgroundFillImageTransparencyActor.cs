using System;
using Talretec.Controls;
using Hsl.Define;
using HslAppModule;
using TalretecParameterSetModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundFillImageTransparencyActor : HslNumberEditableActor
    {
        protected override TalretecParameterSet OnGetParameterSet(double value)
        {
            TalretecParameterSet set = new TalretecParameterSet(this.SetId);
            TalretecParameterSet effects = new TalretecParameterSet(0x8005);
            // The slider percentage becomes a fraction, so 40 is sent as 0.4.
            effects.SetFloat(0xA001, 10, System.Convert.ToSingle(value / 100.0));

            TalretecParameterSet filter = new TalretecParameterSet(0x800E);
            filter.SetItemSet(0xA002, effects);

            TalretecParameterSet image = new TalretecParameterSet(0x8013);
            image.SetItemSet(0xA00E, filter);

            TalretecParameterSet tempPicture = new TalretecParameterSet(0x8014);
            tempPicture.SetItemSet(0xA006, image);
            // The same image set is assigned before and after the type value; the second
            // assignment replaces the first with the same set.
            tempPicture.SetUInt(0xA002, 6, 3);
            tempPicture.SetItemSet(0xA006, image);

            TalretecParameterSet info = new TalretecParameterSet(0x8024);
            info.SetItemSet(0xA002, tempPicture);

            set.SetItemSet(0x7000, info);
            return set;
        }
    }
}

/*
 * Fills the caller's parameter set from the result of action 0xA009. OnModify runs that action on
 * the current frame into a 0x4005 set and reads a format string and a width from it. It nests them
 * through sets 0x8013, 0x8014 and 0x8024 under key 0x7000 of the set it was given.
 */
using Hsl.Define;
using Hnc.Controls;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundFillInsertPictureClipboardActor : HslActor
    {
        protected override int OnModify(ref HncParameterSet set)
        {
            var frame = HslApp.Instance.Current;
            // Returning 0 leaves the caller's set untouched, both here with no frame and below
            // when the action fails; 1 means the set was filled.
            if (frame == null)
                return 0;

            HncParameterSet info = new HncParameterSet(0x4005);
            if (!frame.ExecuteSetAction(0xA009, info))
                return 0;

            string szFormat = info.GetString(0x7001);
            int nWidth = (int)info.GetUInt(0x7002);
            HncParameterSet image = new HncParameterSet(0x8013);
            image.SetString(0xA003, szFormat);
            image.SetUInt(0xA001, 6, 1);
            image.SetUInt(0xA005, 6, nWidth);

            HncParameterSet scope = new HncParameterSet(0x8014);
            scope.SetItemSet(0xA006, image);

            HncParameterSet imageRange = new HncParameterSet(0x8024);
            imageRange.SetItemSet(0xA002, scope);
            set.SetItemSet(0x7000, imageRange);

            return 1;
        }
    }
}

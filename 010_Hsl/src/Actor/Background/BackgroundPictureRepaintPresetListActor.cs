/*
 * List actor that turns a chosen item into a parameter set with the actor's SetId, putting the
 * item index in item 28673. It returns null when no frame is current.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Background
{
    internal class BackgroundPictureRepaintPresetListActor : HslSelectEditableActor
    {
        public BackgroundPictureRepaintPresetListActor()
        {
        }

        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (HslApp.Instance.Current == null)
                return null;

            HncParameterSet set = new HncParameterSet(SetId);
            set.SetUInt(28673, 6, (uint)itemIndex);

            return set;
        }
    }
}

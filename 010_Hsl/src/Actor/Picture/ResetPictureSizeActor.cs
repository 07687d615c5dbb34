/*
 * Replaces the inherited original-size run. On a button click while a frame is current, it sends
 * ActionId a set holding only item 0xa010 = 1 (type code 6), instead of the parent's two scale
 * values.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Controls;
    using HncParameterSetModule;
    using HslAppModule;
    using Hsl.Actor.Shape;

    internal class ResetPictureSizeActor : PictureSetOriginSizeActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Hnc.Controls.Widgets.Button sender = args.Sender as Hnc.Controls.Widgets.Button;
            if (sender == null)
            {
                return false;
            }

            HslFrame workspace = HslApp.Instance.Current;
            if (workspace == null)
            {
                return false;
            }

            HncParameterSet set = new HncParameterSet(SetId);
            set.SetUInt(0xa010, 0x6, 0x1);

            bool result = workspace.ExecuteSetAction(ActionId, set);
            // The set is disposed as soon as the action returns.
            set.Dispose();
            set = null;

            return result;
        }
    }
}

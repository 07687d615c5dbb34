/*
 * On a button click while a frame is current, executes ActionId with a set holding 1.0 in both
 * items 0xa011 and 0xa012 (type code 0xa). ResetPictureSizeActor overrides this run to send a
 * different set.
 */
namespace Hsl.Actor.Shape
{
    using Hnc.Controls;
    using HncParameterSetModule;
    using HslAppModule;

    internal class PictureSetOriginSizeActor : HslFrameActor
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
            set.SetFloat(0xa011, 0xa, 1.0f);
            set.SetFloat(0xa012, 0xa, 1.0f);

            bool result = workspace.ExecuteSetAction(ActionId, set);
            // The set is disposed as soon as the action returns, so it cannot be reused.
            set.Dispose();
            set = null;

            return result;
        }
    }
}

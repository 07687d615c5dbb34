/*
 * Runs the art-effect action when one of the header buttons IDC_Effect1 to IDC_Effect5 is clicked.
 * It needs a button sender, a current frame and that frame's UI helper. It then turns the button
 * id into a zero-based effect index, stores it in a new parameter set and executes ActionId on the
 * frame with that set.
 */
namespace Hsl.Actor.Picture
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using HncParameterSetModule;
    using HslAppModule;

    internal class PictureArtEffectZoneHeaderActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            // 获取点击来源对象
            Hnc.Controls.Widgets.Button sender = args.Sender as Hnc.Controls.Widgets.Button;
            if (sender == null)
            {
                return false;
            }

            // 获取当前活动窗口
            HslFrame workspace = HslApp.Instance.Current;
            if (workspace == null)
            {
                return false;
            }

            // 获取当前UI对象
            HslUIHelper uiHelper = workspace.GetUIHelper();
            if (uiHelper == null)
            {
                return false;
            }

            // 新建HncParameterSet
            // 设置变更后参数
            HncParameterSet set = new HncParameterSet(SetId);

            // IDC_Effect3 gives 2; any other id keeps -1, which is written to the set unchanged.
            int value = -1;
            switch (((Hnc.Controls.Views.View)sender).Id)
            {
                case "IDC_Effect1":
                    value = 0;
                    break;
                case "IDC_Effect2":
                    value = 1;
                    break;
                case "IDC_Effect3":
                    value = 2;
                    break;
                case "IDC_Effect4":
                    value = 3;
                    break;
                case "IDC_Effect5":
                    value = 4;
                    break;
                default:
                    break;
            }

            set.SetUInt(0x4008, 9, value);

            bool result = true;
            if (set == null)
            {
                result = workspace.ExecuteAction(ActionId);
            }
            else
            {
                result = workspace.ExecuteSetAction(ActionId, set);
                // The set is disposed right after execution, so it must not be used past this
                // point.
                set.Dispose();
                set = null;
            }

            return result;
        }
    }
}

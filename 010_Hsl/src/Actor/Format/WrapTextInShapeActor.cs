/*
 * Sends the state of a wrap-text check box to the current frame as a boolean auto-wrap parameter.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Format
{
    internal class WrapTextInShapeActor : HslFrameActor
    {
        #region override
        protected override bool OnRun(RunEventArgs args)
        {
            // 获取当前活动Frame，如果没有活动Frame就退出
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            var autoWrap = args.Sender as Check;
            if (autoWrap == null)
            {
                return false;
            }

            var set = new HncParameterSet(SetId);
            var iwrap = 1;
            // An indeterminate check box (IsChecked is null) is sent as 1, the same as checked.
            if (autoWrap.IsChecked != null)
                iwrap = autoWrap.IsChecked.Value ? 1 : 0;
            set.SetInt((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_AUTO_WRAP, (int)ScType.SC_TYPE_BOOLEAN, iwrap);
            // The set is disposed after execution, and the action's result is returned.
            var rt = frame.ExecuteSetAction(ActionId, set);
            set.Dispose();
            set = null;
            return rt;
        }

        #endregion
    }
}

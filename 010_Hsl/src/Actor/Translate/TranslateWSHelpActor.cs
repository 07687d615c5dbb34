/*
 * Asks the current frame's translate manager to show its translation help, and returns false when
 * there is no frame or no manager.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hsl.Dlg;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    /// <summary>
    /// 번역 범위 도움말 창 보기
    /// </summary>
    class TranslateWSHelpActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (frame.FrameProxy.GetTranslateManager() == null)
                return false;

            frame.FrameProxy.GetTranslateManager().OnTranslateHelp();

            return true;
        }
        #endregion
    }
}

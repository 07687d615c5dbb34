/*
 * Checked only when the active view implements IHslSmartTagView and its GetPasteOption() returns
 * 1. The view is found through LayoutManager by the active view style. A missing frame or another
 * view type gives false.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40121]
    /// 스마트태그 - 대상 서식 사용
    /// </summary>
    class SmarttagCurrentThemeUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            Hsl.View.IHslSmartTagView view = frame.LayoutManager.GetView(frame.FrameProxy.GetActiveViewStyle()) as Hsl.View.IHslSmartTagView;
            if (view == null)
                return false;

            return view.GetPasteOption() == (int)1;
        }
    }
}

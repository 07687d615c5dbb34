/*
 * Checked only when the active view implements IHslSmartTagView and its GetPasteOption() returns
 * 3. The view is found through LayoutManager by the active view style. A missing frame or another
 * view type gives false.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Edit
{
    /// <summary>
    /// CommandId[40123]
    /// 스마트태그 - 그림으로 붙여넣기
    /// </summary>
    class SmarttagPasteImageUpdater : HslCheckableUpdater
    {
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            Hsl.View.IHslSmartTagView view = frame.LayoutManager.GetView(frame.FrameProxy.GetActiveViewStyle()) as Hsl.View.IHslSmartTagView;
            if (view == null)
                return false;

            return view.GetPasteOption() == (int)3;
        }
    }
}

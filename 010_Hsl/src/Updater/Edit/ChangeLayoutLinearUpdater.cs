/*
 * Reuses the per-master layout thumbnail panel of InsertSlideLinearUpdater, bound to the
 * "LayoutList" command, and then highlights the layout used by the working slide. The base
 * OnUpdate runs first so the expanders and lists exist, and may be rebuilt, before any selection
 * is set. After that every list is cleared, and only the current master's list gets a selection.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using HslAppModule;

namespace Hsl.Updater.Edit
{
    class ChangeLayoutLinearUpdater : InsertSlideLinearUpdater
    {
        public ChangeLayoutLinearUpdater()
            : base()
        {
            // Replaces the base default, so lists built by the inherited RearrangeControl get this
            // command as their CommandRef.
            CommandName = "LayoutList";
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);

            if (widget == null)
                return;

            Linear iWidget = widget as Linear;
            if (iWidget == null)
                return;

            // 초기화
            foreach (Widget subWidget in iWidget.Children)
            {
                // This is a direct cast, so a child that is not an Expander throws
                // InvalidCastException instead of being skipped.
                Expander iSubWidget = (Expander)subWidget;

                List iList = iSubWidget.Child as List;
                if (iList != null)
                    iList.SelectedIndex = -1;
            }

            // item을 표시
            // 초기화
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;
            // 초기화 끝

            // 현재 작업 마스터 페이지 인덱스 얻기
            int nCurrentMaster = helper.GetCurrentThemeIndex(true);
            // A result of -1 leaves every list unselected.
            if (nCurrentMaster == -1)
                return;
            
            // 현재 작업 레이아웃 페이지 인덱스 얻기
            int nCurrentLayout = frame.GetLayoutIndexAtWorkingPage(nCurrentMaster);

            // 해당 마스터의 레이아웃의 List얻기
            Expander expander = iWidget.GetAt(nCurrentMaster) as Expander;
            if (expander == null)
                return;

            List list = expander.Child as List;
            if (list == null)
                return;

            // For example, master index 1 with layout index 2 selects the third thumbnail in the
            // second Expander.
            list.SelectedIndex = nCurrentLayout;
        }
    }
}

/*
 * Layout for the handout master view. It reuses HslOtherLayout with the ruler enabled and only
 * changes the view style it reports.
 */
using HslAppModule;
using System.Windows.Controls;

namespace Hsl.Layout
{
    /// <summary>
    /// 讲义母版布局类
    /// </summary>
    public class HslHandoutMasterLayout : HslOtherLayout
    {
        public HslHandoutMasterLayout()
        {

        }
        public HslHandoutMasterLayout(HslLayoutManager layoutManager, Hnc.Controls.Manager.WorkspaceManager workspaceManager)
            : base(layoutManager, true, workspaceManager)
        {
        }


        #region  虚函数
        public override int GetViewStyle()
        {
            // CreateViewHost reads this value when it builds the hosted scroll view.
            return (int)DocumentView.viewHandoutMaster;
        }

        #endregion
    }
}

/*
 * Supplies list state for the theme background picker and declares three more updaters: one for
 * the background dialog, one for the original slide background and one for the
 * hide-background-graphics option. The list updater sets a 72 by 54 item image size and answers
 * the base class's questions. It reports a constant item count of 12 and group 0, and takes the
 * selected item from the current background style index. The other three classes add nothing
 * beyond their base classes' behaviour.
 */
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hsl;
using Hsl.Define;

namespace Hsl.Updater.Format
{
    //======================================================================
    // 主题背景的列表的更新器: 
    //      在对话框模式下，它是背景分组下的列表，没有子列表。
    //      在列表模式下，它是背景下的列表。
    //======================================================================
    internal class ThemeBackgroundListUpdater : HslListOwnerDrawUpdater
    {
        //------------------------------------------------------------
        // 构造函数: 
        //------------------------------------------------------------
        public ThemeBackgroundListUpdater() : base()
        {
            // Each item image is 72 wide and 54 high, a 4:3 ratio.
            this.ImageWidth = 72;
            this.ImageHeight = 54;
        }

        #region 获取列表的状态
        //------------------------------------------------------------
        // OnGetItemCount: 获取指定分组的项目数。
        //                 通常用于对话框模式下，主题为数据分组。
        //                 主题分组中的项目数由此函数返回。
        //          (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetItemCount(string id)
        {
            // The count is 12 for every id and does not depend on the document.
            return 12;
        }

        //------------------------------------------------------------
        // OnGetGroupIndex: 返回分组的索引。
        //                  通常用于对话框模式下，实现有分组的列表。
        //             (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetGroupIndex(string id)
        {
            // Every id maps to the single group 0.
            return 0;
        }

        //------------------------------------------------------------
        // OnGetSelectedIndex: 获取指定分组、指定列表中选中的
        //                     项目下标。
        //                     通常用于列表模式下。
        //          (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            // -1 means no item is selected; it is returned when there is no frame or no UI helper.
            if (null == frame)
                return -1;

            HslAppModule.HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return -1;

            // The helper's style index is used directly as the item's position in the list.
            return uihelper.GetBackgroundStyleIndex();
        }
        #endregion
    }

    //======================================================================
    // 主题背景对话框的更新器:
    //======================================================================
    internal class BackgroundDlgUpdater : HslUpdater
    {
        //------------------------------------------------------------
        // 构造函数: 
        //------------------------------------------------------------
        public BackgroundDlgUpdater() : base()
        {
        }
    }

    //======================================================================
    // 原始幻灯片背景的更新器:
    //======================================================================
    internal class OriginSlideBackgroundUpdater : HslUpdater
    {
        //------------------------------------------------------------
        // 构造函数: 
        //------------------------------------------------------------
        public OriginSlideBackgroundUpdater() : base()
        {
        }
    }

    //======================================================================
    // 隐藏背景图形:
    //======================================================================
    internal class HideBackgroundGraphicsUpdater : HslCheckableUpdater
    {
        //------------------------------------------------------------
        // 构造函数: 
        //------------------------------------------------------------
        public HideBackgroundGraphicsUpdater() : base()
        {
        }
    }
}

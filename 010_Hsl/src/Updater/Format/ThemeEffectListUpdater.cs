/*
 * Supplies the theme effect list, whose items are the format schemes in the built-in folder, shown
 * as 83 by 83 images in a single group 0. When the list is checked, it is emptied if its item
 * count no longer matches the number of schemes. On initialisation, the selection is cleared, the
 * schemes are loaded and a context-menu handler is attached. The selected item is the effect index
 * reported by the UI helper, and right-clicking opens a menu chosen from the slide type and the
 * master count.
 */
using System;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hsl;
using HslAppModule;
using Hsl.Define;

namespace Hsl.Updater.Format
{
    //======================================================================
    // 主题效果的列表的更新器: 
    //      在对话框模式下，它是效果分组下的列表，没有子列表。
    //      在列表模式下，它是效果下的列表。
    //======================================================================
    internal class ThemeEffectListUpdater : HslListOwnerDrawUpdater
    {
        // 
        // 定义列表类型
        //
        private const int m_ColCount = 4;        

        //------------------------------------------------------------
        // 构造函数: 
        // --图片需根据当前DPI的计算方法计算大小
        //------------------------------------------------------------
        public ThemeEffectListUpdater() : base()
        {
            // With ApplyDPI set, these sizes are treated as values to be scaled for the current
            // DPI.
            this.ImageWidth = 83;
            this.ImageHeight = 83;
            this.ApplyDPI = true;
        }

        //------------------------------------------------------------
        // OnCheckItemCount: 判断控件是否包含项目数。
        //------------------------------------------------------------
        protected override void OnCheckItemCount(List list)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;

            // Only the item count is compared. A list with the same number of items keeps them
            // even if the schemes themselves have changed.
            int count = uihelper.GetFormatSchemeCount((int)HslDef.SourceFolderType.BaseFolder);
            if (count != list.ItemsCount)
                list.RemoveAll();
        }

        //------------------------------------------------------------
        // OnInitList: 初始化控件。
        //------------------------------------------------------------
        protected override void OnInitList(List list)
        {
            // The selection is cleared before any frame check, so it is reset even when there is
            // no current frame.
            list.SelectedIndex = -1;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return;

            // Schemes are loaded only during initialisation, before the context-menu handler is
            // attached. With no frame or helper, neither step happens.
            uihelper.LoadFormatSchemes();

            list.ExecuteContextMenu += new EventHandler(ThemeEffectList_ExecuteContextMenu);
            list.ContainerType = ContainerType.StatusHorzModel;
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
            HslFrame frame = HslApp.Instance.Current;
            // With no frame or helper the list has no items.
            if (null == frame)
                return 0;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return 0;

            return uihelper.GetFormatSchemeCount((int)HslDef.SourceFolderType.BaseFolder);
        }

        //------------------------------------------------------------
        // OnGetGroupIndex: 返回分组的索引。
        //                  通常用于对话框模式下，实现有分组的列表。
        //             (以下为重载函数。)
        //------------------------------------------------------------
        protected override int OnGetGroupIndex(string id)
        {
            // 只返回0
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
            if (null == frame)
                return -1;

            HslUIHelper uihelper = frame.GetUIHelper();
            if (null == uihelper)
                return -1;

            // The group the helper reports is not used, because OnGetGroupIndex always reports
            // group 0. The index is returned only when the helper reports a current effect, and -1
            // otherwise.
            int group = -1;
            int index = -1;
            if (uihelper.GetThemeEffectIndex(ref group, ref index))
                return index;
            else
                return -1;
        }
        #endregion
        
        /// <summary>
        /// There is no user group here, so unlike the colour and font lists the named menu is
        /// always opened as it is.
        /// </summary>
        private void ThemeEffectList_ExecuteContextMenu(object sender, EventArgs e)
        {
            Widget widget = sender as Widget;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            List list = widget as List;
            if (null == list)
                return;

            // 设置当前的上下文菜单名
            string strContextMenuName;
            
            HslDef.HslSlideType slideType = frame.GetWorkPageSlideType();
            switch (slideType)
            {
                case HslDef.HslSlideType.HslSlidePage:
                    if (frame.GetSlideMasterCount() > 1)
                        strContextMenuName = "IDC_DesignEffectMasterPageMenu";
                    else
                        strContextMenuName = "IDC_DesignEffectPageMenu";
                    break;                
                
                // Layout and master pages share one pair of menus, chosen by whether there is more
                // than one slide master. Slide types not listed open no menu.
                case HslDef.HslSlideType.HslSlideLayout:
                case HslDef.HslSlideType.HslSlideMaster:
                    if (frame.GetSlideMasterCount() > 1)
                        strContextMenuName = "IDC_DesignEffectMasterLayoutMenu";
                    else
                        strContextMenuName = "IDC_DesignEffectMasterMenu";
                    break;
                
                case HslDef.HslSlideType.HslSlideNote:
                    strContextMenuName = "IDC_DesignEffectNoteMenu";
                    break;               
                
                case HslDef.HslSlideType.HslNoteMaster:
                    strContextMenuName = "IDC_DesignEffectNoteMasterMenu";
                    break;                
                
                case HslDef.HslSlideType.HslHandoutMaster:
                    strContextMenuName = "IDC_DesignEffectHandoutMasterMenu";
                    break;                

                default:
                    return;
            }

            HslApp.ContextMenuManager.Open(strContextMenuName, widget, widget, false);
        }
    }
}

/*
 * Runs a font-list settings dialog in which the user builds named font categories from fonts the
 * host frame reports. On init, the frame's font-list handle is passed to the shared
 * FontListInfoManager, which creates one DataSource per category. orgCategoryIndex maps each
 * category name to its position in the categories list, and the handlers that act on a category
 * find it through that map. Adding, renaming or deleting a category must therefore update the map,
 * categories and categoryNames together. The copy buttons append fonts from the source list on the
 * left to the category selected on the right, and FontListAddEditDlg collects new or edited
 * category names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

using Hnc.Office.Dlg;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Manager;
using FontData = Hnc.Office.Controls.FontData;

using Hsl;
using Hsl.Dlg;

namespace Hsl.Dlg
{
    /// <summary>
    /// Tab字体管理列表
    /// </summary>
    internal sealed class FontListSetupDlg : ParameterSetDlg
    {
        /// <summary>
        /// 字体源分类映射表
        /// </summary>   
        Dictionary<string, int> orgCategoryIndex;

        /// <summary>
        /// 新字体类别的分类数据组
        /// </summary>   
        List<DataSource> categories;

        /// <summary>
        /// 默认原始字体列表分类类别
        /// </summary>
        List<string> defaultCategoryNames;

        /// <summary>
        /// 分类名称列表
        /// </summary>    
        DataSource categoryNames;

        /// <summary>
        /// 销毁标志
        /// </summary>  
        private bool disposed = false;

        /// <summary>
        /// 构造函数
        /// </summary>   
        public FontListSetupDlg(Engine engine) :
            base(engine, "common_fontlist_setup_dlg.xml")
        {
        }

        #region 销毁

        /// <summary>
        /// 销毁资源
        /// </summary>        
        /// <param name="disposing">释放标志</param>
        protected override void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call a no-op, so the categories are never disposed
            // twice.
            if (disposed)
            {
                return;
            }

            // Managed cleanup runs only on an explicit Dispose, not from a finalizer path.
            if (disposing)
            {
                if (orgCategoryIndex != null)
                {
                    orgCategoryIndex = null;
                }

                if (categories != null)
                {
                    // Each category DataSource had its RefCount raised when it was created or
                    // added, and is disposed here before the list is dropped.
                    foreach (DataSource item in this.categories)
                    {
                        item.Dispose();
                    }
                    
                    categories.Clear();
                    categories = null;
                }

                if (categoryNames != null)
                {
                    categoryNames = null;
                }
            }

            // The base dialog is disposed first and the flag is set only afterwards.
            base.Dispose(disposing);
            disposed = true;
        }

        #endregion

        #region 消息处理

        /// <summary>
        /// 初始化化
        /// </summary>              
        protected override void OnInitDialog()
        {
            // The base init must run first so the dialog's controls exist before Find is used in
            // initControl.
            base.OnInitDialog();

            HslFrame frame = HslApp.Instance.Current;
            IntPtr intPtr = frame.FrameProxy.GetFontListInfo();
            // With no font-list handle, the dialog stays empty and the fields stay null, which
            // Dispose tolerates.
            if (intPtr == IntPtr.Zero)
            {
                return;
            }

            FontListInfoManager mgr = (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager;
            if (intPtr == IntPtr.Zero || mgr == null)
            {
                return;
            }

            // The map is created before the manager is loaded so that initControl can fill it
            // while populating the combo.
            this.orgCategoryIndex = new Dictionary<string, int>();
            this.defaultCategoryNames = mgr.GetDefaultProvideCategoryNames();

            // Order matters here: the handle is set, then Init runs, then CreateCategories builds
            // the DataSources from that loaded state.
            mgr.SetFontListInfo(intPtr);
            mgr.Init();

            this.categories = mgr.CreateCategories();
            foreach (DataSource item in categories)
            {
                // The count is raised once per category this dialog holds, matching the increment
                // made when a category is added later.
                item.RefCount += 1;
            }

            // Controls are wired last because they read orgCategoryIndex and categories, which are
            // only ready at this point.
            this.initControl();
        }
        /// <summary>
        /// OK 按钮回调
        /// </summary>
        protected override void OnOK()
        {
            FontListInfoManager mgr = (HslApp.ControlEngine as OfficeControlEngine).FontListInfoManager;

            // All categories, including ones added, renamed or emptied here, go back to the
            // manager before the dialog closes.
            mgr.SaveCategories(this.categories);

            base.OnOK();
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 依据字体类型列表处理事件
        /// </summary>  
        private void initControl()
        {
            // The manager is taken from this dialog's own Engine rather than from
            // HslApp.ControlEngine as OnInitDialog does.
            FontListInfoManager mgr = (this.Engine as OfficeControlEngine).FontListInfoManager;

            if (mgr == null)
            {
                return;
            }

            Combo orgCategoryCombo; int count; int i;
            string name; int info;

            orgCategoryCombo = (this.Find("IDC_OrgCategoryCombo", true) as Combo);

            if (orgCategoryCombo != null)
            {
                // The combo shows every manager category except theme or user categories and
                // unnamed ones. Each shown name is mapped to its manager index i, so the combo's
                // caption leads straight to the index LoadOrgList needs.
                count = mgr.GetCategoryCount();
                for (i = 0; i < count; i++)
                {
                    name = string.Empty;
                    info = -1;
                    mgr.GetCategoryinfo(i, ref name, ref info);

                    var type = mgr.GetEnumFontTypeToString(name);
                    if (mgr.IsThemeOrUserCategory(type) || string.IsNullOrEmpty(name))
                    {
                        continue;
                    }

                    Data data_item = new Data(null, null, null);
                    data_item.Caption = name;
                    
                    orgCategoryCombo.AddItem(data_item);
                    // Dictionary.Add throws on a repeated name, so category names are expected to
                    // be unique.
                    orgCategoryIndex.Add(name, i);
                }

                //原始字体列表的类别选择组合框选择改变
                orgCategoryCombo.Commanding += new EventHandler(orgCategoryCombo_Commanding);

                // The handler is attached before the first selection is made, and the first entry
                // becomes the initial source category.
                orgCategoryCombo.SelectedIndex = 0;
            }

            List orgFontList;
            
            orgFontList = (this.Find("IDC_OrgFontList", true) as List);
            if (orgFontList != null)
            {
                // The caption of the combo's selected entry is turned back into the manager index
                // through the map filled above.
                int index = this.orgCategoryIndex[orgCategoryCombo.GetSelectedItem().Caption]; 
                this.LoadOrgList(orgFontList, index); 
                
                orgFontList.Commanding += new EventHandler(orgFontList_Commanding);
            }


            List curCategoryList;

            curCategoryList = (this.Find("IDC_CurCategoryList", true) as List);
            if (curCategoryList != null)
            {
                this.categoryNames = new DataSource(this.Engine);
                // This second pass over the same categories applies the combo's filters and also
                // drops TREND and ORIGINAL kinds. Every name placed in this list has therefore
                // also been mapped in orgCategoryIndex.
                count = mgr.GetCategoryCount();

                for (i = 0; i < count; i++)
                {
                    name = string.Empty;
                    info = -1;
                    mgr.GetCategoryinfo(i, ref name, ref info);
                    var type = mgr.GetEnumFontTypeToString(name);
                    if (mgr.IsThemeOrUserCategory(type))
                    {
                        continue;
                    }

                    var kind = mgr.ConvertStringToType(name);
                    if (kind != null && (kind == CategoryType.TREND || kind == CategoryType.ORIGINAL))
                    {
                        continue;
                    }

                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }

                    // The name goes in as the Data's first argument, which is then read back as
                    // Caption in the lookups below.
                    this.categoryNames.Add(new Data(name, null, null));
                }

                curCategoryList.ItemsSource = this.categoryNames;
                curCategoryList.SelectedIndex = 0;

                curCategoryList.Commanding += new EventHandler(curCategoryList_Commanding);
            }

            List curFontList;
            curFontList = (this.Find("IDC_CurFontList", true) as List);

            if (curFontList != null)
            {
                // The selected name's mapped index is used as a position in categories to pick the
                // DataSource shown on the right.
                int index = this.orgCategoryIndex[curCategoryList.SelectedItem.Caption];
                // The category's own DataSource object is assigned, and the copy and delete
                // handlers later add to and remove from categories[index], which is the same
                // object.
                this.AddFontList(curFontList, categories[index]);

                curFontList.Commanding += new EventHandler(curFontList_Commanding);
            }

            Button addBtn, editBtn, deleteBtn; Button deleteFontBtn; Button copyBtn;
            Button copyAllBtn;

            addBtn = (this.Find("IDC_AddCategory", true) as Button);
            if (addBtn != null)
            {
                addBtn.Commanding += new EventHandler(addCategoryBtn_Commanding);
            }

            editBtn = (this.Find("IDC_EditCategory", true) as Button);
            if (editBtn != null)
            {
                editBtn.Commanding += new EventHandler(editCategoryBtn_Commanding);
                // Edit and delete stay disabled until UpdateUiByCategorySelectChanged finds a user
                // category selected.
                editBtn.IsEnabled = false;
            }

            deleteBtn = (this.Find("IDC_DeleteCategory", true) as Button);
            if (deleteBtn != null)
            {
                deleteBtn.Commanding += new EventHandler(deleteCategoryBtn_Commanding);
                deleteBtn.IsEnabled = false;
            }

            deleteFontBtn = (this.Find("IDC_DeleteFont", true) as Button);
            if (deleteFontBtn != null)
            {
                deleteFontBtn.Commanding += new EventHandler(deleteFontBtn_Commanding);
                // Deleting a font and copying a font each need a selected font first, so these
                // start disabled, while add and copy-all are always usable.
                deleteFontBtn.IsEnabled = false;
            }

            copyBtn = (this.Find("IDC_Copy", true) as Button);
            if (copyBtn != null)
            {
                copyBtn.Commanding += new EventHandler(copyBtn_Commanding);
                copyBtn.IsEnabled = false;
            }

            copyAllBtn = (this.Find("IDC_AllCopy", true) as Button);
            if (copyAllBtn != null)
            {
                copyAllBtn.Commanding += new EventHandler(copyAllBtn_Commanding);
            }
        }

        /// <summary>
        /// 列表加载
        /// </summary>  
        /// <param name="list">列表</param>
        /// <param name="ds">内部数据结构</param>
        private void AddFontList(List list, DataSource ds)
        {
            //加载数据
            list.SelectedIndex = -1;

            // Selection is cleared before the source is replaced, so no index from the previous
            // category carries over.
            list.ItemsSource = ds;
        }

        /// <summary>
        /// 加载原始字体列表
        /// </summary>     
        /// <param name="list">原始字体列表</param>
        /// <param name="index">原始字体列表分类序号</param>
        private void LoadOrgList(List list, int index)
        {
            // The list is cleared first, and a fresh DataSource is then built for the chosen
            // source category on every call.
            list.SelectedIndex = -1;
            list.RemoveAll();

            FontListInfoManager mgr = (this.Engine as OfficeControlEngine).FontListInfoManager;

            DataSource ds = new DataSource(this.Engine);
            // Fonts are fetched by position from 0 to the manager's count for that category, and
            // any null entries are skipped.
            int orgListCount = mgr.GetFontListCount(index); 

            for (int k = 0; k < orgListCount; k++)
            {
                FontData data_item = mgr.GetFontData(index, k);

                if (data_item != null)
                {
                    ds.Add(data_item);
                }
            }

            list.ItemsSource = ds;            
        }

        /// <summary>
        /// 用户分类判定
        /// </summary>   
        /// <param name="categoryName">分类名称</param>
        /// <returns>布尔值：true：用户分类；false：非用户分类</returns>
        private bool isUserCategory(string categoryName)
        {
            // A name counts as a user category unless it equals one of six localized built-in
            // category names. string.Equals here is ordinal and case-sensitive, so a name
            // differing only in case counts as a user category.
            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryAll", false)))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryHead", false)))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryBody", false)))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryDesign", false)))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategoryOffice", false)))
            {
                return false;
            }

            if (categoryName.Equals(this.Engine.StringManager.GetString("IDS_CategorySystem", false)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 更新界面
        /// </summary>    
        private void UpdateUiByCategorySelectChanged()
        {
            List selectCategory;
            Button editBtn;
            Button deleteCategoryBtn;
            Button deleteFontBtn;

            // All four controls are looked up afresh on each call rather than cached in fields.
            selectCategory = (this.Find("IDC_CurCategoryList", true) as List);
            editBtn = (this.Find("IDC_EditCategory", true) as Button);
            deleteCategoryBtn = (this.Find("IDC_DeleteCategory", true) as Button);
            deleteFontBtn = (this.Find("IDC_DeleteFont",true) as Button);


            // Only user categories can be renamed or deleted, so both buttons follow the
            // isUserCategory test on the selected caption.
            if (selectCategory.SelectedItem != null && this.isUserCategory(selectCategory.SelectedItem.Caption))
            {
                editBtn.IsEnabled = true;
                deleteCategoryBtn.IsEnabled = true;
            }
            else
            {
                editBtn.IsEnabled = false;
                deleteCategoryBtn.IsEnabled = false;
            }
            
            List selectFontList;
            selectFontList = (this.Find("IDC_CurFontList", true) as List);

            if (selectCategory.SelectedItem != null)
            {
                int index = orgCategoryIndex[selectCategory.SelectedItem.Caption];
                // The right-hand list is rebound to the newly selected category; AddFontList
                // clears its selection, so delete-font is disabled to match.
                this.AddFontList(selectFontList, categories[index]);

                deleteFontBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 原始字体列表的分类选择组合框选择改变
        /// 功能：更新原始组合列表
        /// </summary> 
        private void orgCategoryCombo_Commanding(object sender, EventArgs e)
        {
            Combo combo = sender as Combo;
            // The combo caption maps back to a manager index, and the source list is rebuilt for
            // that index.
            int index = orgCategoryIndex[combo.GetSelectedItem().Caption];

            Button copyBtn = (this.Find("IDC_Copy", true) as Button);
            List orgFontList = (this.Find("IDC_OrgFontList", true) as List);
            this.LoadOrgList(orgFontList, index);
            // The reload clears the source selection, so copy is disabled until a font is picked
            // again.
            copyBtn.IsEnabled = false;
        }

   
        /// <summary>
        /// 原始字体列表的选择改变
        /// 功能：更新拷贝按钮是否可使用
        /// </summary>        
        private void orgFontList_Commanding(object sender, EventArgs e)
        {
            List orgFontList = sender as List;
            Button copyBtn = (this.Find("IDC_Copy", true) as Button);

            // SelectedIndex is -1 when nothing is selected, so any other value enables copying.
            if (orgFontList.SelectedIndex > -1)
            {
                copyBtn.IsEnabled = true;
                return;
            }
            copyBtn.IsEnabled = false;
        }

        /// <summary>
        /// 字体类别列表的选择改变
        /// 功能：1 更新编辑和删除按钮的使用状态。2 更新当前字体列表
        /// </summary>  
        private void curCategoryList_Commanding(object sender, EventArgs e)
        {
            this.UpdateUiByCategorySelectChanged();
        }

        /// <summary>
        /// 当前字体列表的选择改变
        /// 功能：更新删除按钮是否可用
        /// </summary>     
        private void curFontList_Commanding(object sender, EventArgs e)
        {
            List curFontList = sender as List;
            Button deleteFontBtn = (this.Find("IDC_DeleteFont", true) as Button);

            // The same -1 rule decides whether the selected fonts can be deleted.
            if (curFontList.SelectedIndex > -1)
            {
                deleteFontBtn.IsEnabled = true;
                return;
            }

            deleteFontBtn.IsEnabled = false;
        }

        /// <summary>
        /// 添加分类按钮回调
        /// 功能：添加新的类别并更新当前类别到新加的位置
        /// </summary> 
        private void addCategoryBtn_Commanding(object sender, EventArgs e)
        {
            FontListAddEditDlg dlg = new FontListAddEditDlg(this.Engine);
            // Add mode fills the dialog with the built-in and current names for its duplicate
            // check and proposes a numbered default name.
            this.SetFontListAddEditDlg(dlg,true);
            DataSource categoryOfAdd;
            bool? dialogResult = dlg.ShowDialog();
            
            // The body runs only when the dialog returned true, not when it returned false or
            // null.
            if (dialogResult.GetValueOrDefault() && dialogResult.HasValue)
            {
                //更新数据源
                categoryOfAdd = new DataSource(this.Engine);
                categoryOfAdd.Name = dlg.NewCategory;
                // The new index is the list count taken before the append, so the map entry points
                // at the slot the category is about to occupy; with 5 categories, the new one is
                // mapped to 4.
                orgCategoryIndex.Add(categoryOfAdd.Name, categories.Count);
                categories.Add(categoryOfAdd);

                // The RefCount increment matches what OnOInitDialog-created categories received,
                // so Dispose can treat all entries alike.
                categoryOfAdd.RefCount += 1;
                
                //更新列表
                categoryNames.Add(dlg.NewCategory);
                          
                //并更新当前的字体类别列表选择项到新加的位置
                List curCategoryList = (this.Find("IDC_CurCategoryList",true) as List);
                if (curCategoryList != null)
                {
                    // categoryNames was just appended to, so its last item is the new category and
                    // selecting it shows that category's empty font list.
                    curCategoryList.SelectedIndex = curCategoryList.ItemsCount-1;
                }

                //更新界面
                this.UpdateUiByCategorySelectChanged();
            }
        }

        /// <summary>
        /// 编辑类别按钮回调
        /// 功能：更新选择项分类名称,且更新相应的字体源数据的分类名称
        /// </summary>   
        private void editCategoryBtn_Commanding(object sender, EventArgs e)
        {
            FontListAddEditDlg dlg = new FontListAddEditDlg(this.Engine);
            // Edit mode prefills the dialog with the selected category's current name.
            this.SetFontListAddEditDlg(dlg, false);
            bool? dialogResult = dlg.ShowDialog();

            if (dialogResult.GetValueOrDefault() && dialogResult.HasValue)
            {
                List curCategoryList = (this.Find("IDC_CurCategoryList", true) as List);
                if (curCategoryList == null)
                {
                    return;
                }

                //更新数据源
                int index = orgCategoryIndex[curCategoryList.SelectedItem.Caption];
                DataSource categoryOfAdd = categories[index];

                // The map entry is removed and the later entries are shifted down before the list
                // slot is removed, so the map and the list stay aligned. The DataSource object
                // itself is kept, so its fonts survive the rename.
                this.RemoveOrgListIndex(categoryOfAdd.Name);
                categories.RemoveAt(index);
                // The name is removed from the visible list at the selected row, which is not
                // necessarily the same position as index in categories.
                categoryNames.RemoveAt(curCategoryList.SelectedIndex);

                categoryOfAdd.Name = dlg.NewCategory;
                // The renamed category is appended at the end of the categories list after its old
                // slot was removed, so its new index is the list's count before it is added back.
                orgCategoryIndex.Add(dlg.NewCategory, categories.Count);
                categories.Add(categoryOfAdd);
                categoryNames.Add(dlg.NewCategory);

                // The renamed category was re-added at the end of categoryNames, so the last row
                // is selected to keep it in view.
                curCategoryList.SelectedIndex = curCategoryList.ItemsCount-1;

                this.UpdateUiByCategorySelectChanged();
            }
        }

        /// <summary>
        /// 删除类别按钮回调
        /// 功能：删除选择项分类名称和相应的的数据源
        /// </summary>     
        private void deleteCategoryBtn_Commanding(object sender, EventArgs e)
        {
            string strMessage = HslApp.StringManager.GetString("IDS_DeleteFontListQuestion", true);
            string strCaption = (sender as Button).Caption;

            // The user's answer to the confirmation decides whether anything is removed.
            int result = this.Engine.Framework.WarningMessage(strMessage, strCaption, 4, null);
            if (result == 6) // 是
            {           
                //更新类别列表
                List curCategoryList = (this.Find("IDC_CurCategoryList", true) as List);
                if (curCategoryList == null)
                {
                    return;
                }

                // As with editing, the index is read before the map entry is removed.
                int index = orgCategoryIndex[curCategoryList.SelectedItem.Caption];

                this.RemoveOrgListIndex(curCategoryList.SelectedItem.Caption);      
                // The DataSource is disposed before it leaves the list, because nothing else in
                // this dialog keeps a reference to it.
                categories[index].Dispose();
                categories.RemoveAt(index);

                int curItem = curCategoryList.SelectedIndex;
                categoryNames.RemoveAt(curItem);

                // The selection moves up one row after removal; deleting row 3 selects row 2,
                // while deleting row 0 keeps row 0, which now holds the former row 1.
                curCategoryList.SelectedIndex = curItem > 0 ? curItem - 1 : curItem;
                
                this.UpdateUiByCategorySelectChanged();
            }
           
        }

        /// <summary>
        /// 删除字体按钮回调
        /// 功能：删除当前字体列表中选中的字体
        /// </summary>  
        private void deleteFontBtn_Commanding(object sender, EventArgs e)
        {
            //已知删除的list
            List curCategoryList = (this.Find("IDC_CurCategoryList", true) as List);
            int index = orgCategoryIndex[curCategoryList.SelectedItem.Caption];

            List curFontList = (this.Find("IDC_CurFontList", true) as List);
            // Selected fonts are matched to entries of the category by caption, not by position.
            IList<Hnc.Controls.Data> data = curFontList.SelectedItems;

            DataSource selFont = categories[index];
            for (int i = 0; i < data.Count; i++)
            {
                string str = data[i].Caption;
                for (int j = 0; j < selFont.Count; j++)
                {
                    if (selFont.GetAt(j).Caption.Equals(str))
                    {
                        // RemoveRef is called for each matching position j found while scanning
                        // the category.
                        categories[index].RemoveRef(j);
                    }
                }
            }
        }

        /// <summary>
        /// 拷贝按钮回调
        /// 功能：根据原始字体列表上选中字体来复制一份同样的字体显示到当前字体列表
        /// </summary>     
        private void copyBtn_Commanding(object sender, EventArgs e)
        {
            //拿到待判定列表中的条目
            List orgFontList = (this.Find("IDC_OrgFontList", true) as List);
            // Only the fonts selected on the left are copied, and the target is the category
            // selected on the right.
            IList<Hnc.Controls.Data> selFont = orgFontList.SelectedItems; 

            //判定复制目标并在目标里面查找有无相同的
            List curCategoryList = (this.Find("IDC_CurCategoryList", true) as List);
            int index = orgCategoryIndex[curCategoryList.SelectedItem.Caption];
            DataSource categoryOfSelected = categories[index];
            bool isBreak = false;

            for (int i = 0; i < selFont.Count; i++)
            {
                //获取当前可选列表需要添加的第i项数据
                FontData data_item = selFont[i] as Hnc.Office.Controls.FontData;

                //判定目标字体列表是否已经包含需要添加的条目，如果有，则跳过，判定下一个待添加条目
                for (int j = 0; j < categoryOfSelected.Count; j++)
                {
                    // Captions are compared with ordinal Equals, so a font whose caption already
                    // exists in the target is skipped.
                    if (selFont[i].Caption.Equals(categoryOfSelected.GetAt(j).Caption))
                    {
                        isBreak = true;
                        break; 
                    }
                }

                //如果重复则跳过
                if (isBreak)
                {
                    // The flag is reset before moving on, so the next source font starts its own
                    // duplicate check.
                    isBreak = false;
                    continue;
                }

                Hnc.Controls.Image img = data_item.Image; 

                // 添加拷贝数据到相应的列表，如果新字体列表没有包含，则添加
                categoryOfSelected.Add(new FontData(data_item.Caption, img, data_item.FontType, data_item.ThemeDesc, (ushort)0, false, null));
            }
        }

        /// <summary>
        /// 全部拷贝按钮回调
        /// 功能：根据原始字体列表上所有字体来复制一份同样的字体显示到当前字体列表
        /// </summary>  
        private void copyAllBtn_Commanding(object sender, EventArgs e)
        {
            //拿到待判定列表中的条目
            List orgFontList =(this.Find("IDC_OrgFontList",true) as List);
            // Every font currently loaded in the source list is copied, so the result depends on
            // the category chosen in the combo.
            DataSource selFont = orgFontList.ItemsSource;

            //判定复制目标并在目标里面查找有无相同的
            List curCategoryList = (this.Find("IDC_CurCategoryList",true) as List);
            int index = orgCategoryIndex[curCategoryList.SelectedItem.Caption];
            DataSource categoryOfSelected = categories[index];
            bool isBreak = false;

            // The source count is read once, because only the target grows during the loop.
            int countOfSel = selFont.Count;
            for (int i = 0; i < countOfSel; i++)
            {
                //获取当前可选列表需要添加的第i项数据
                FontData data_item = selFont.GetAt(i) as Hnc.Office.Controls.FontData;

                //判定目标字体列表是否已经包含需要添加的条目，如果有，则跳过，判定下一个待添加条目
                for (int j = 0; j < categoryOfSelected.Count; j++)
                {
                    // Each source font is checked against the target as it currently stands,
                    // including fonts added earlier in this loop.
                    if (selFont.GetAt(i).Caption.Equals(categoryOfSelected.GetAt(j).Caption))
                    {
                        isBreak = true;
                        break;
                    }
                }

                //如果重复则跳过
                if (isBreak)
                {
                    isBreak = false;
                    continue;
                }

                Hnc.Controls.Image img = data_item.Image;
                // Copies are built the same way as in copyBtn_Commanding.
                categoryOfSelected.Add(new FontData(data_item.Caption, img, data_item.FontType, data_item.ThemeDesc, (ushort)0, false, null));
            }
            

        }
        #endregion

        #region 其他
        /// <summary>
        /// 更新编号映射表
        /// </summary>
        /// <param name="name">需要删除的类的名称</param>
              public void RemoveOrgListIndex(string name)
        {
            // An unknown name leaves the map unchanged.
            if (!this.orgCategoryIndex.ContainsKey(name))
            {
                return;
            }

            // Worked example: with {A:0, B:1, C:2}, removing B leaves {A:0, C:1}.
            int nIndex = orgCategoryIndex[name];
            orgCategoryIndex.Remove(name);

            // Every entry whose old index is above the removed one is shifted down by one, so the
            // map stays aligned with the categories list after its slot is removed.
            List<string> keys = orgCategoryIndex.Keys.ToList<string>();
            for (int i = 0; i < keys.Count; i++)
            {
                // Only entries after the removed index are renumbered. Earlier entries keep
                // their index.
                if (nIndex < this.orgCategoryIndex[keys[i]])
                {
                    orgCategoryIndex[keys[i]] -= 1;
                }
            }
        }

        /// <summary>
        /// 设置新建类别和编辑类别对话框对应参数
        /// </summary>
        /// <param name="dlg">编辑或者新建对话框对象</param>
        /// <param name="isAdd"> TRUE:新建类别对话框 FALSE:编辑类别对话框</param>
        private void SetFontListAddEditDlg(FontListAddEditDlg dlg, bool isAdd)
        {
            if (dlg == null)
            {
                return;
            }
            dlg.IsAddMode = isAdd;

            // The caption string doubles as the title of the duplicate-name error box shown by the
            // add/edit dialog.
            dlg.MsgBoxCaption = HslApp.StringManager.GetString(isAdd ? "IDS_AddFontList" : "IDS_EditFontList", false);
            if (dlg.DefaultCategoryList != null)
            {
                // The built-in names come from the manager's default categories saved in
                // OnInitDialog, and the dialog refuses any of them as a new name.
                dlg.DefaultCategoryList.Clear();
                foreach (string category in this.defaultCategoryNames)
                {
                    dlg.DefaultCategoryList.Add(category);
                }
            }

            List curCategoryList = (this.Find("IDC_CurCategoryList", true) as List);

            if (dlg.CurCategoryList != null)
            {
                dlg.CurCategoryList.Clear();
                // Every name currently shown on the right is passed on, so the dialog can reject a
                // name that already exists.
                for (int i = 0; i < curCategoryList.ItemsCount; i++)
                {
                    dlg.CurCategoryList.Add(curCategoryList.GetItemAt(i).Caption);
                }
            }

            if (isAdd)
            {
                // The proposed number is one more than the count of user categories; with two user
                // categories present, iNum becomes 3 and the suggestion is the localized
                // user-category text followed by " 3".
                int iNum = 1;
                for (int i = 0; i < curCategoryList.ItemsCount; i++)
                {
                    if (!this.isUserCategory(curCategoryList.GetItemAt(i).Caption))
                    {
                        continue;
                    }
                    iNum++;
                }
                dlg.NewCategory = HslApp.StringManager.GetString("IDS_CategoryUser",false) + string.Format(" {0}",iNum);

                return;
            }

            // In edit mode the current name is offered for editing, and because it is also in
            // CurCategoryList, submitting it unchanged brings up the duplicate message.
            dlg.NewCategory = curCategoryList.SelectedItem.Caption;
        }
        #endregion
    }

    /// <summary>
    /// 新建类别与编辑类别对话框
    /// </summary>
    internal sealed class FontListAddEditDlg : Dialog
    {
        /// <summary>
        /// 添加OR编辑的标志
        /// </summary>        
        public bool IsAddMode { get; set; }

        #region 编辑属性

        /// <summary>
        /// 已存在的默认列表分类
        /// </summary>
        public IList<string> DefaultCategoryList { get; set; }

        /// <summary>
        /// 当前已存在的分类
        /// </summary>     
        public IList<string> CurCategoryList { get; set; }

        /// <summary>
        /// 编辑完成的新列表名
        /// </summary>
        public string NewCategory { get; set; } 

        /// <summary>
        /// 列表名
        /// </summary>   
        public string MsgBoxCaption { get; set; }
        #endregion

        /// <summary>
        /// 名称部件
        /// </summary>
        private Hnc.Controls.Widgets.Edit fontListNameWidget;

        /// <summary>
        /// 添加或修改类别的部件
        /// </summary>
        private Hnc.Controls.Widgets.DialogButton addEditWidget;

        /// <summary>
        /// 构造函数
        /// </summary>   
        public FontListAddEditDlg(Hnc.Controls.Engine engine) :
            base(engine, "common_fontlist_add_edit_dlg.xml")
        {
            // The defaults give the lists non-null values, so OnOK's null guard passes unless a
            // caller sets them to null.
            this.IsAddMode = true;
            this.DefaultCategoryList = new List<string>();
            this.CurCategoryList = new List<string>();
            this.NewCategory = string.Empty;
        }

        #region 事件处理

        /// <summary>
        /// 初始化化
        /// </summary>        
        protected override void OnInitDialog()
        {
            // Controls are looked up only after the base init has loaded the dialog layout.
            base.OnInitDialog();

            this.InitControl();
        }
        /// <summary>
        /// OK按钮的回调默认函数
        /// </summary>
        protected override void OnOK()
        {
            if (fontListNameWidget == null)
            {
                return;
            }
            if (DefaultCategoryList == null || CurCategoryList == null)
            {
                return;
            }

            // The typed text is stored in NewCategory before validation, so the caller reads it
            // after a true result.
            this.NewCategory = fontListNameWidget.Text; //得到字符串

            // A name already used by a built-in or current category is rejected. The dialog shows
            // an error, reselects the text, and returns without base.OnOK, so it stays open.
            if (this.DefaultCategoryList.Contains(this.NewCategory) || this.CurCategoryList.Contains(this.NewCategory))
            {
                this.Engine.Framework.ErrorMessage(this.Engine.StringManager.GetString("IDS_CartegoryNameDuplicatedMsg", false), this.MsgBoxCaption, 0, null);
                fontListNameWidget.SelectAll();
                return;
            }
            base.OnOK();
        }

        /// <summary>
        /// 初始化部件
        /// </summary>
        private void InitControl()
        {
            if (!this.IsAddMode)
            {
                // The title is replaced only in edit mode; add mode keeps the caption from the
                // layout.
                this.Caption = this.MsgBoxCaption;
            }
            //字体名称控件
            this.fontListNameWidget = this.Find("IDC_FontListNameEdit", true) as Hnc.Controls.Widgets.Edit;

            if (this.fontListNameWidget != null)
            {
                //填充当前字体列表名
                this.fontListNameWidget.Text = this.NewCategory;
                //全选
                this.fontListNameWidget.SelectAll();

                this.fontListNameWidget.TextChanged += new System.Windows.Controls.TextChangedEventHandler(FontListAddEditDlg_FontListNameWidget_TextChanged);
            }

            //添加修改的控件
            this.addEditWidget = this.Find("IDC_Ok", true) as Hnc.Controls.Widgets.DialogButton;
            if (this.addEditWidget != null && !this.IsAddMode)
            {
                // In edit mode the OK button is relabeled with the localized modify text.
                this.addEditWidget.Caption = this.Engine.StringManager.GetString("IDS_Modify", false);
            }
        }

        /// <summary>
        /// 用户编辑时事件响应函数
        /// </summary>
        /// <param name="sender">发生对象</param>
        /// <param name="e">事件类型</param>       
        private void FontListAddEditDlg_FontListNameWidget_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (this.fontListNameWidget == null || this.addEditWidget == null)
            {
                return;
            }
            // OK is disabled while the name is empty or only whitespace, so blank names cannot be
            // submitted.
            if (String.IsNullOrWhiteSpace(this.fontListNameWidget.Text))
            {
                this.addEditWidget.IsEnabled = false;
            }
            else
            {
                this.addEditWidget.IsEnabled = true;
            }
        }
        #endregion
    }

}//namespace Hsl.Dlg

/*
 * Lets the user build custom font categories by copying fonts from a source list into them, and by
 * adding, renaming or deleting those categories. Three structures must stay in step: categories
 * holds one DataSource of fonts per category, orgCategoryIndex maps each category caption to its
 * position in categories, and categoryNames is edited at the same positions as the rows of the
 * category list. Each handler looks up the selected category's caption in orgCategoryIndex to
 * reach its DataSource, so renames and removals go through RemoveOrgListIndex to shift the stored
 * positions. UpdateUiByCategorySelectChanged refreshes the buttons and the displayed font list
 * after each category change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Controls;
using Hnc.Office.Controls.Manager;

namespace Hcl.Dialog
{
    sealed partial class FontListSetupDlg : HclParameterSetDlg
    {
        private const int fontImageIndex = 6;
        /// <summary>
        /// Maps a category caption to its index in categories. Keys are unique, so two categories
        /// cannot share a caption here.
        /// </summary>
        protected Dictionary<string, int> orgCategoryIndex = null;

        /// <summary>
        /// Holds one DataSource of fonts per category; each one is disposed with the dialog.
        /// </summary>
        protected List<DataSource> categories = null;
        protected DataSource categoryNames = null;

        private bool disposed = false;

        public FontListSetupDlg(Engine engine)
            : base(engine, "common_fontlist_setup_dlg.xml")
        {
        }

        public FontListSetupDlg(Engine engine, HclAppModule.HclMarker marker)
            : this(engine)
        {
            Marker = marker;
        }

        /// <summary>
        /// 소멸자
        /// </summary>
        /// <param name="disposing">Dispose 여부</param>
		protected override void Dispose(bool disposing)
        {
            // Prevents a second call from disposing the DataSources again.
            if (disposed)
                return;

            if (disposing)
            {
                if (this.orgCategoryIndex != null)
                {
                    this.orgCategoryIndex = null;
                }
                if (this.categories != null)
                {
                    // Each category DataSource is disposed here, while orgCategoryIndex and
                    // categoryNames are only dropped.
                    foreach (DataSource ds in categories)
                    {
                        ds.Dispose();
                    }
                    this.categories.Clear();
                    this.categories = null;
                }
                if (this.categoryNames != null)
                {
                    this.categoryNames = null;
                }
            }

            base.Dispose(disposing);
            this.disposed = true;
        }

	    private void AddFontList(List list, DataSource ds)
	    {
            // Clearing the selection before the source is swapped keeps a row index from the
            // previous category's fonts from carrying over.
            list.SelectedIndex = -1;
            list.ItemsSource = ds;
	    }

	    //추가될 때마다 "사용자정의1...n"
	    private bool isUserCategory(string categoryName)
        {
            // Returns false for the six built-in names read from the string table. Any other
            // caption counts as user-defined, which decides whether it can be edited or deleted
            // and how many are counted when a new one is named.
            if (categoryName.Equals(Engine.StringManager.GetString("IDS_CategoryAll")))
                return false;
            if (categoryName.Equals(Engine.StringManager.GetString("IDS_CategoryHead")))
                return false;
            if (categoryName.Equals(Engine.StringManager.GetString("IDS_CategoryBody")))
                return false;
            if (categoryName.Equals(Engine.StringManager.GetString("IDS_CategoryDesign")))
                return false;
            if (categoryName.Equals(Engine.StringManager.GetString("IDS_CategoryOffice")))
                return false;
            if (categoryName.Equals(Engine.StringManager.GetString("IDS_CategorySystem")))
                return false;

            return true;
        }

	    private void UpdateUiByCategorySelectChanged()
        {
            List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;
            Button editCategoryBtn = this.Find("IDC_EditCategory") as Button;
            Button deleteCategoryBtn = this.Find("IDC_DeleteCategory") as Button;
            Button deleteFontBtn = this.Find("IDC_DeleteFont") as Button;

            // Built-in categories cannot be renamed or deleted, so both buttons are disabled for
            // them and also when nothing is selected.
            if (currentCategoryListv.SelectedItem != null && isUserCategory(currentCategoryListv.SelectedItem.Caption))
            {
                editCategoryBtn.IsEnabled = true;
                deleteCategoryBtn.IsEnabled = true;
            }
            else
            {
                editCategoryBtn.IsEnabled = false;
                deleteCategoryBtn.IsEnabled = false;
            }

            List curFontList = this.Find("IDC_CurFontList") as List;
            if (currentCategoryListv.SelectedItem != null)
            {
                // The selected caption must be a key in orgCategoryIndex; the Dictionary indexer
                // throws for an unknown key.
                int index = orgCategoryIndex[currentCategoryListv.SelectedItem.Caption];
                AddFontList(curFontList, categories[index]);
                // The newly shown font list has no selection, so there is nothing to delete yet.
                deleteFontBtn.IsEnabled = false;
            }
        }

        private void orgCategoryCombo_Commanding(object sender, System.EventArgs e)
        {
            Combo orgCategoryCombo = sender as Combo;

            int newSelectIndex = orgCategoryCombo.SelectedIndex;
            Button copyBtn = this.Find("IDC_Copy") as Button;
            List orgFontList = this.Find("IDC_OrgFontList") as List;

            LoadOrgList(orgFontList, newSelectIndex);
            // Changing the source group reloads the source font list, and copying stays disabled
            // until a font is picked.
            copyBtn.IsEnabled = false;
        }

        private void orgFontList_Commanding(object sender, System.EventArgs e)
        {
            List orgFontList = sender as  List;
            Button copyBtn = this.Find("IDC_Copy") as Button;

            if (orgFontList.SelectedIndex > -1)
                copyBtn.IsEnabled = true;
            else
                copyBtn.IsEnabled = false;
        }

        private void curCategoryList_Commanding(object sender, System.EventArgs e)
        {
            UpdateUiByCategorySelectChanged();
        }

        private void curFontList_Commanding(object sender, System.EventArgs e)
        {
            List curFontList = sender as List;
            Button deleteFontBtn = this.Find("IDC_DeleteFont") as Button;
            if (curFontList.SelectedIndex > -1)
                deleteFontBtn.IsEnabled = true;
            else
                deleteFontBtn.IsEnabled = false;
        }

        private void addCategoryBtn_Commanding(object sender, System.EventArgs e)
        {
            FontListAddEditDlg dlg = new FontListAddEditDlg(Engine);
            dlg.IsAddMode = true;
            dlg.MsgBoxCaption = Engine.StringManager.GetString("IDS_AddFontList");

            List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;
            // The default number is one more than the count of user categories already listed.
            // With two user categories, for example, the suggested name is the user-category
            // string followed by " 3".
            int sameName = 1;
            for (int i = 0; i < currentCategoryListv.ItemsCount; i++)
            {
                if (isUserCategory(currentCategoryListv.GetItemAt(i).Caption))
                    sameName++;
            }
            dlg.NewCategory = Engine.StringManager.GetString("IDS_CategoryUser") + string.Format(" {0}", sameName);
            // All current captions, built-in ones included, are passed so the sub-dialog can
            // reject duplicates.
            for(int i=0; i < currentCategoryListv.ItemsCount; i++)
            {
                dlg.CategoryList.Add(currentCategoryListv.GetItemAt(i).Caption);
            }

            if (dlg.ShowDialog() == true)
            {
                DataSource newCategory = new DataSource(Engine);
                newCategory.Name = dlg.NewCategory;

                // The index is taken from categories.Count before the append, so the map entry
                // points at the slot the new DataSource occupies.
                orgCategoryIndex.Add(newCategory.Name, categories.Count);
                categories.Add(newCategory);
                newCategory.RefCount++;

                categoryNames.Add(dlg.NewCategory);
                // The new name was appended to categoryNames, so the last row of the category list
                // is selected to show the new category.
                currentCategoryListv.SelectedIndex = currentCategoryListv.ItemsCount - 1;
                UpdateUiByCategorySelectChanged();
            }

            dlg.Dispose();
            dlg = null;
        }

        private void editCategoryBtn_Commanding(object sender, System.EventArgs e)
        {
            FontListAddEditDlg dlg = new FontListAddEditDlg(Engine);
            dlg.IsAddMode = false;
            dlg.MsgBoxCaption = Engine.StringManager.GetString("IDS_EditFontList");

            List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;
            dlg.NewCategory = currentCategoryListv.SelectedItem.Caption;

            for (int i = 0; i < currentCategoryListv.ItemsCount; i++)
            {
                dlg.CategoryList.Add(currentCategoryListv.GetItemAt(i).Caption);
            }

            if (dlg.ShowDialog() == true)
            {
                // The renamed category is moved to the end: its old map entry is removed and later
                // entries are shifted down, then it is re-added under the new name at
                // orgCategoryIndex.Count, which equals categories.Count after RemoveAt. For
                // example, with A=0, B=1 and C=2, renaming B to D leaves A=0, C=1 and D=2, and
                // categories ordered A, C, D.
                int curIndex = currentCategoryListv.SelectedIndex;
                var orgIndex = orgCategoryIndex[currentCategoryListv.SelectedItem.Caption];
                var orgCategory = categories[orgIndex];

                RemoveOrgListIndex(orgCategory.Name);
                categories.RemoveAt(orgIndex);

                orgCategory.Name = dlg.NewCategory;
                orgCategoryIndex.Add(dlg.NewCategory, orgCategoryIndex.Count);
                categories.Add(orgCategory);

                categoryNames.Add(dlg.NewCategory);
                // Appending before RemoveAt works because curIndex is below the old count, so it
                // still addresses the old caption's row.
                categoryNames.RemoveAt(curIndex);

                currentCategoryListv.SelectedIndex = currentCategoryListv.ItemsCount - 1;
                UpdateUiByCategorySelectChanged();
            }

            dlg.Dispose();
            dlg = null;
        }

        private void deleteCategoryBtn_Commanding(object sender, System.EventArgs e)
        {
            string msg = Engine.StringManager.GetString("IDS_DeleteFontListQuestion", true);
            string title = (sender as Button).Caption;

            int ret = Engine.Framework.WarningMessage(msg, title, 0x00000004);
            // Only the one return value checked here leads to deletion; any other answer leaves
            // everything unchanged.
            if (ret == 0x0006)
            {
                List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;

                // The index is read before RemoveOrgListIndex, which deletes this key and would
                // make the lookup fail afterward.
                int orgIndex = orgCategoryIndex[currentCategoryListv.SelectedItem.Caption];
                RemoveOrgListIndex(currentCategoryListv.SelectedItem.Caption);

                categories[orgIndex].Dispose();
                categories.RemoveAt(orgIndex);

                var selectedIndex = currentCategoryListv.SelectedIndex;
                categoryNames.RemoveAt(selectedIndex);

                // Selection moves to the previous row, or stays at row 0 when the first category
                // was deleted.
                currentCategoryListv.SelectedIndex = (selectedIndex > 0) ? selectedIndex - 1 : selectedIndex;
                UpdateUiByCategorySelectChanged();
            }
        }

        private void deleteFontBtn_Commanding(object sender, System.EventArgs e)
        {
            List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;
            int categoryIndex = orgCategoryIndex[currentCategoryListv.SelectedItem.Caption];

            List fontListv = this.Find("IDC_CurFontList") as List;

            IList<Data> selectedItems = fontListv.SelectedItems;
            DataSource currentCategory = categories[categoryIndex];

            // Fonts are matched by caption, so entries in the category whose caption equals a
            // selected font's caption are removed.
            for (int i = 0; i < selectedItems.Count; i ++)
            {
                String selectedItemCaption = selectedItems[i].Caption;
                for (int j = 0; j < currentCategory.Count; j ++)
                {
                    if (currentCategory.GetAt(j).Caption.Equals(selectedItemCaption))
                    {
                        categories[categoryIndex].RemoveAt(j);
                    }
                }
            }
        }

        private void copyBtn_Commanding(object sender, System.EventArgs e)
        {
            List orgFontListv = this.Find("IDC_OrgFontList") as List;
            IList<Data> selectedItems = orgFontListv.SelectedItems;

            List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;
            int categoryIndex = orgCategoryIndex[currentCategoryListv.SelectedItem.Caption];

            // hasSameName is reset before each continue so that one duplicate does not cause the
            // fonts after it to be skipped.
            bool hasSameName = false;

            for (int i = 0; i < selectedItems.Count; i++)
            {
                var curFont = selectedItems[i] as FontData;

                // A caption already in the target category is skipped. For example, copying X and
                // Y into a category that holds X adds only Y.
                for (int j = 0; j < categories[categoryIndex].Count; j++)
                {
                    if (selectedItems[i].Caption.Equals(categories[categoryIndex].GetAt(j).Caption))
                    {
                        hasSameName = true;
                        break;
                    }
                }
                if (hasSameName == true)
                {
                    hasSameName = false;
                    continue;
                }

                Image image = curFont.Image;
                // The category gets its own FontData object built from the source font's caption,
                // image, type and theme description, rather than the source list's item.
                categories[categoryIndex].Add(new FontData(curFont.Caption,
                                                           image,
                                                           curFont.FontType, curFont.ThemeDesc, 0));
            }
        }

        private void copyAllBtn_Commanding(object sender, System.EventArgs e)
        {
            // Applies the same duplicate check as copyBtn_Commanding, but to every item in the
            // source list's data instead of only the selected ones; the count is read once before
            // the loop.
            List orgFontListv = this.Find("IDC_OrgFontList") as List;
            DataSource selectedItems = orgFontListv.ItemsSource;

            List currentCategoryListv = this.Find("IDC_CurCategoryList") as List;
            int categoryIndex = orgCategoryIndex[currentCategoryListv.SelectedItem.Caption];

            bool hasSameName = false;

            for (int i = 0, cnt = selectedItems.Count; i < cnt; i++)
            {
                var curFont = selectedItems.GetAt(i) as FontData;
                for (int j = 0; j < categories[categoryIndex].Count; j++)
                {
                    if (selectedItems.GetAt(i).Caption.Equals(categories[categoryIndex].GetAt(j).Caption))
                    {
                        hasSameName = true;
                        break;
                    }
                }
                if (hasSameName == true)
                {
                    hasSameName = false;
                    continue;
                }

                Image image = curFont.Image;
                categories[categoryIndex].Add(new FontData(curFont.Caption,
                                                           image,
                                                           curFont.FontType, curFont.ThemeDesc, 0));
            }
        }

        #region 내부용 함수
        /// <summary>
        /// Deletes a caption from orgCategoryIndex and closes the gap, so the remaining entries
        /// keep matching positions in categories after callers shrink it with RemoveAt.
        /// </summary>
        public void RemoveOrgListIndex(string name)
        {
            // Unknown names are ignored.
            if (!orgCategoryIndex.ContainsKey(name))
                return;

            int pos = orgCategoryIndex[name];
            orgCategoryIndex.Remove(name);
            // The keys are copied into a list so that the dictionary's values can be reassigned
            // inside the loop.
            List<string> keys = orgCategoryIndex.Keys.ToList();
            // Each entry after the removed position moves down by one, independent of key order.
            // For example, if "A"=0, "B"=1 and "C"=2 and "B" is removed, "C" becomes 1 while "A"
            // stays 0.
            for (int i = 0; i < keys.Count; i ++)
            {
                if (pos <= orgCategoryIndex[keys[i]])
                    orgCategoryIndex[keys[i]] = orgCategoryIndex[keys[i]] - 1;
            }
        }
        #endregion
    }
}

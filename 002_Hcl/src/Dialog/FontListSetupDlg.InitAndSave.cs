using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;

namespace Hcl.Dialog
{
    /// <summary>
    /// Opening, filling and saving of the font list setup: the categories come from the
    /// control engine's font list manager and go back to it on OK.
    /// </summary>
    sealed partial class FontListSetupDlg
    {
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            FontListInfoManager mgr = (this.Engine as OfficeControlEngine).FontListInfoManager;
            if (mgr == null)
            {
                return;
            }

            this.orgCategoryIndex = new Dictionary<string, int>();
            mgr.Init();
            this.categories = mgr.CreateCategories();
            // Each source is held by this dialog until Dispose.
            foreach (DataSource item in categories)
            {
                item.RefCount += 1;
            }

            this.initControl();
        }

        protected override void OnOK()
        {
            FontListInfoManager mgr = (this.Engine as OfficeControlEngine).FontListInfoManager;
            mgr.SaveCategories(this.categories);

            base.OnOK();
        }

        private void initControl()
        {
            Combo orgCategoryCombo = this.Find("IDC_OrgCategoryCombo", true) as Combo;
            List curCategoryList = this.Find("IDC_CurCategoryList", true) as List;
            this.categoryNames = new DataSource(this.Engine);
            for (int i = 0; i < categories.Count; i++)
            {
                orgCategoryIndex[categories[i].Name] = i;
                orgCategoryCombo.AddItem(new Data(categories[i].Name, null, null));
                this.categoryNames.Add(categories[i].Name);
            }
            orgCategoryCombo.Commanding += new EventHandler(orgCategoryCombo_Commanding);
            orgCategoryCombo.SelectedIndex = 0;

            List orgFontList = this.Find("IDC_OrgFontList", true) as List;
            orgFontList.Commanding += new EventHandler(orgFontList_Commanding);

            curCategoryList.ItemsSource = this.categoryNames;
            curCategoryList.Commanding += new EventHandler(curCategoryList_Commanding);
            curCategoryList.SelectedIndex = 0;

            (this.Find("IDC_CurFontList", true) as List).Commanding += new EventHandler(curFontList_Commanding);
            (this.Find("IDC_AddCategory", true) as Button).Commanding += new EventHandler(addCategoryBtn_Commanding);
            (this.Find("IDC_EditCategory", true) as Button).Commanding += new EventHandler(editCategoryBtn_Commanding);
            (this.Find("IDC_DeleteCategory", true) as Button).Commanding += new EventHandler(deleteCategoryBtn_Commanding);
            (this.Find("IDC_DeleteFont", true) as Button).Commanding += new EventHandler(deleteFontBtn_Commanding);
            (this.Find("IDC_Copy", true) as Button).Commanding += new EventHandler(copyBtn_Commanding);
            (this.Find("IDC_AllCopy", true) as Button).Commanding += new EventHandler(copyAllBtn_Commanding);

            UpdateUiByCategorySelectChanged();
        }

        /// <summary>
        /// Shows the fonts of the source category index in list.
        /// </summary>
        private void LoadOrgList(List list, int index)
        {
            list.SelectedIndex = -1;
            list.RemoveAll();

            FontListInfoManager mgr = (this.Engine as OfficeControlEngine).FontListInfoManager;

            DataSource ds = new DataSource(this.Engine);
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
    }
}

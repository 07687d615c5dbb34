// Stand-in for the vendor office framework's InsertClipartDlg: the clip-art gallery dialog, filled through its site.
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class InsertClipartDlg : ParameterSetDlg
    {
        public enum TabType { StandardShape, MyShape, DownloadShape }

        public interface IInsertClipartSite
        {
            bool LoadCategoryList(TabType type);
            bool LoadImageList(TabType type);
            bool LoadDownloadContentsList();
            bool InitKeySearch();
            void InsertClipart();
            void SetLists(TabType type);
            Image GetImage(string path);
            string GetAppDirectory(TabType type, bool isUserData = false);
            void SetSelectMouseMode();
        }

        public InsertClipartDlg(Engine engine) : base(engine, "common_insert_clipart_dlg.xml") { }

        public IInsertClipartSite Site { get; set; }
        public string SysSectionName { get; set; }
        public string UserSectionName { get; set; }
        public string DownloadClipartDirectory { get; set; }
        public IView StandardCategoryList { get { return Find("IDC_StandardCategoryList", true); } }
        public IView StandardImageList { get { return Find("IDC_StandardImageList", true); } }
        public IView SharedCategoryList { get { return Find("IDC_SharedCategoryList", true); } }
        public IView SharedImageList { get { return Find("IDC_SharedImageList", true); } }
        public IView DownloadImageList { get { return Find("IDC_DownloadImageList", true); } }

        // The picture list the user chose in last.
        private List chosen;

        // The site fills each tab's categories (the first one chosen) and a chosen category's pictures, from the tab's folders.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            if (Site == null)
                return;
            SysSectionName = SysSectionName ?? "System";
            UserSectionName = UserSectionName ?? "User";
            Load(TabType.StandardShape, StandardCategoryList as List, StandardImageList as List);
            Load(TabType.MyShape, SharedCategoryList as List, SharedImageList as List);
            Choose(DownloadImageList as List);
            Site.LoadDownloadContentsList();
        }

        private void Load(TabType type, List categories, List images)
        {
            Choose(images);
            if (categories != null)
                categories.Commanding += (sender, e) => { if (categories.SelectedItem != null && Site.LoadCategoryList(type)) Site.LoadImageList(type); };
            Site.LoadCategoryList(type);
        }

        private void Choose(List images)
        {
            if (images != null)
                images.Commanding += (sender, e) => { if (images.SelectedItem != null) chosen = images; };
        }

        // The chosen picture's path is item 0 of the set, the path list the insert action takes.
        protected override void OnOK()
        {
            if (chosen != null && chosen.SelectedItem != null && chosen.SelectedItem.Tag != null)
            {
                HncParameterSetModule.HncParameterArray paths = new HncParameterSetModule.HncParameterArray(1);
                paths.SetString(0, chosen.SelectedItem.Tag.ToString());
                Set.SetItemArray(0, paths);
            }
            base.OnOK();
        }
    }
}

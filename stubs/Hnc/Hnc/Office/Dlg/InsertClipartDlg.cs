// Stand-in for the vendor office framework's InsertClipartDlg: the clip-art gallery dialog, filled through its site.
using Hnc.Controls;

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

        public InsertClipartDlg(Engine engine) : base(engine, "InsertClipartDlg") { }

        public IInsertClipartSite Site { get; set; }
        public string SysSectionName { get; set; }
        public string UserSectionName { get; set; }
        public string DownloadClipartDirectory { get; set; }
        public IView StandardCategoryList { get { return Find("IDC_StandardCategoryList", true); } }
        public IView StandardImageList { get { return Find("IDC_StandardImageList", true); } }
        public IView SharedCategoryList { get { return Find("IDC_SharedCategoryList", true); } }
        public IView SharedImageList { get { return Find("IDC_SharedImageList", true); } }
        public IView DownloadImageList { get { return Find("IDC_DownloadImageList", true); } }
    }
}

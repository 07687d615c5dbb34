// Stand-in for the vendor office framework's DocInfoDlg: the document's properties, each item of its set in the layout's control IDC_<item>.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class DocInfoDlg : ParameterSetDlg
    {
        public enum DlgSet
        {
            Author,
            BakNumber,
            Category,
            ClsId,
            Comment,
            Company,
            CompatibleVideoEffects,
            CreateTime,
            EditingTime,
            FilePath,
            FileSaveVersion,
            FileSize,
            FreeMemory,
            HiddenSlideCount,
            HighVeloVectorPreview,
            IsReadOnly,
            Keywords,
            MediaCount,
            ModifyTime,
            NoteCount,
            OnlyShowVectorPreview,
            PaintjmpThreshold,
            PictureCount,
            ReadPasswordExist,
            SaveNumber,
            SlideCount,
            Subject,
            Title,
            TotalMemory,
            VersionName,
            WritePasswordExist,
        }

        public DocInfoDlg(Engine engine) : base(engine, "common_doc_info_dlg.xml") { }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            BindItems(typeof(DlgSet));
        }
    }
}

// Stand-in for the vendor office framework's DocInfoDlg: a dialog editing a parameter set, with the item ids of its set.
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

        public DocInfoDlg(Engine engine) : base(engine, "DocInfoDlg") { }
    }
}

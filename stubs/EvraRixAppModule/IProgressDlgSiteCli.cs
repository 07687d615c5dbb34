// Stand-in for the native module's progress site interface (EvraRix.AppModule.IProgressDlgSiteCli).
namespace EvraRix.AppModule
{
    public interface IProgressDlgSiteCli
    {
        void SetStartSearchTime();
        void SetEndSearchTime();
        void ShowProgressDlg();
        void CloseProgressDlg();
        void ShowSearchResultMessageBox();
        void ShowNoSettingDirMessageBox();
        void SetSearchFileInfo(string filePath, string fileName, int fileIndex, int fileCnt);
    }
}

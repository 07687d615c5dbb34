using EvraRix.AppModule;

namespace EvraRix
{
    // 네이티브 모듈의 검색 진행 알림을 진행 대화상자에 넘긴다.
    internal class ProgressDlgSiteCli : IProgressDlgSiteCli
    {
        private EvraRixProgressDlg progressDlg = null;

        private EvraRixProgressDlg ProgressDlg
        {
            get
            {
                if (this.progressDlg == null)
                    this.progressDlg = new EvraRixProgressDlg(EvraRixApp.ControlEngine);
                return this.progressDlg;
            }
        }

        public void ShowProgressDlg()
        {
            this.progressDlg = new EvraRixProgressDlg(EvraRixApp.ControlEngine);
            this.progressDlg.ShowDialog();
            this.progressDlg.Dispose();
        }

        public void CloseProgressDlg()
        {
            this.ProgressDlg.Close();
        }

        public void SetStartSearchTime()
        {
            this.ProgressDlg.SetStartSearchTime();
        }

        public void SetEndSearchTime()
        {
            this.ProgressDlg.SetEndSearchTime();
        }

        public void ShowSearchResultMessageBox()
        {
            this.ProgressDlg.ShowSearchResultMessageBox();
        }

        public void ShowNoSettingDirMessageBox()
        {
            this.ProgressDlg.ShowNoSettingDirMessageBox();
        }

        public void SetSearchFileInfo(string filePath, string fileName, int fileIndex, int fileCnt)
        {
            this.ProgressDlg.SetSearchFileInfo(filePath, fileName, fileIndex, fileCnt);
        }
    }
}

/*
 * Shows search progress: the current folder, file name and condition, a progress value, and an
 * elapsed-time caption driven by a background thread. SetStartSearchTime starts that thread, which
 * ticks once a second and posts its text to the path label through the label's dispatcher.
 * SetEndSearchTime, a Yes on the Stop prompt, or OnClosed end it through searchTimeThreadEnd, and
 * _pauseEvent holds it while the stop prompt is open. Closing the dialog stops the search through
 * the proxy and re-enables the frame's toolbox panel and menu bar.
 */
using System;
using System.Threading;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using System.Windows.Threading;

namespace EvraRix
{
    class EvraRixProgressDlg : Dialog
    {
        /// <summary>
        /// The path label is written both by SetSearchFileInfo and by the timer thread, so it shows
        /// whichever wrote last.
        /// </summary>
        Label path = null;
        Label fileName = null;
        Label condition = null;
        Progress progressBar = null;
        Button searchStop = null;

        /// <summary>
        /// Set only by SetStartSearchTime; the Stop handler does nothing while it is null.
        /// </summary>
        Thread searchTimeThread = null;
        /// <summary>
        /// Loop exit flag, read by the timer thread on each pass and set by SetEndSearchTime, the
        /// Stop prompt and OnClosed.
        /// </summary>
        bool searchTimeThreadEnd = false;

        /// <summary>
        /// Starts unsignalled. While set, the timer runs; once reset, the timer blocks at WaitOne
        /// on its next pass.
        /// </summary>
        ManualResetEvent _pauseEvent = new ManualResetEvent(false);
        /// <summary>
        /// Held by the timer thread for its whole run.
        /// </summary>
        readonly Object lockObject = new Object();

        private bool disposed;

        public EvraRixProgressDlg(Engine engine)
            : base(engine, "evrarix_progress_dlg.xml")
        {
            searchTimeThreadEnd = false;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposed)
                return;

            if(disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            if(searchStop != null)
            {
                searchStop.Commanding -= new EventHandler(searchStop_Commanding);
            }
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            initControl();
        }

        private void initControl()
        {
            path = Find("IDC_FindPath", true) as Label;
            fileName = Find("IDC_FindFileName", true) as Label;
            condition = Find("IDC_FindCondition", true) as Label;
            progressBar = Find("IDC_Progress", true) as Progress;
            searchStop = Find("IDC_Pause", true) as Button;

            path.TextAlign = System.Windows.TextAlignment.Center;
            fileName.TextAlign = System.Windows.TextAlignment.Center;

            searchStop.Commanding += new EventHandler(searchStop_Commanding);
        }

        private void searchStop_Commanding(object sender, EventArgs e)
        {
            if(searchTimeThread == null)
                return;

            // Pauses the timer while the confirmation is shown.
            _pauseEvent.Reset();

            string message = EvraRixApp.StringManager.GetString("IDS_StopSearching");
            int result = EvraRixApp.Framework.WarningMessage(message, "", 4);
            if((MessageBox.ButtonName)result == MessageBox.ButtonName.Yes)
            {
                EvraRixApp.Instance.PrivacyManagerProxy.SearchStop();
                searchTimeThreadEnd = true;
            }
            else
            {
                // Resumes the timer if the user chooses to keep searching.
                _pauseEvent.Set();
            }
        }

        public void SetSearchFileInfo(string filePath, string fileName, int fileIndex, int fileCnt)
        {
            path.Caption = filePath;
            this.fileName.Caption = fileName;
            // The progress bar takes fileIndex as its current value.
            progressBar.Cur = fileIndex;
        }

        public void SetSearchCondition(string firstCondition)
        {
            condition.Caption = firstCondition;
        }

        public void SetStartSearchTime()
        {
            searchTimeThread = new Thread(new ThreadStart(SearchTimeThread));
            // The event is set before Start so the first pass does not block.
            _pauseEvent.Set();
            searchTimeThread.Start();
        }

        public void SetEndSearchTime()
        {
            // Setting the event first lets a paused timer thread leave WaitOne and reach the loop
            // test, where it sees the flag.
            _pauseEvent.Set();
            searchTimeThreadEnd = true;
        }

        public void SearchTimeThread()
        {
            Monitor.Enter(lockObject);
            try
            {
                int mSecCount = 0;
                int minuteCount = 0;

                string message = EvraRixApp.StringManager.GetFormatString("IDS_PreSearchProgressMsg");
                while(!searchTimeThreadEnd)
                {
                    _pauseEvent.WaitOne();

                    // mSecCount counts one-second ticks and rolls into minuteCount at 60. The
                    // formatted pairs run (0,0) to (0,59), then (1,0), because the post-increment
                    // passes the value before it is raised.
                    if(mSecCount == 60)
                    {
                        mSecCount = 0;
                        minuteCount++;
                    }

                    string caption = string.Format(message, minuteCount, mSecCount++);
                    if(path != null)
                    {
                        // The label belongs to the UI thread, so the text is set through its
                        // dispatcher, and Invoke waits until it is applied.
                        path.GetNativeImpl().Dispatcher.Invoke(new Action(() =>
                            {
                                path.Caption = caption;
                            }));
                    }

                    Thread.Sleep(1000);
                }                
            }
            catch(Exception)
            {
            }
            finally
            {
                Monitor.Exit(lockObject);
            }
        }

        protected override void OnClosed()
        {
            // Closing always asks the proxy to stop, even after the search has ended.
            EvraRixApp.Instance.PrivacyManagerProxy.SearchStop();

            // The thread is only signalled to stop, not joined.
            if(searchTimeThread != null && searchTimeThread.IsAlive == true)
            {
                searchTimeThreadEnd = true;
            }

            EvraRixApp.FrameManager.CurrentFrame.ToolBoxPanel.IsEnabled = true;
            EvraRixApp.FrameManager.CurrentFrame.MenuBar.IsEnabled = true;
        }


        public void ShowSearchResultMessageBox()
        {
            string statusMessage = EvraRixApp.StringManager.GetString("IDS_AppName");
            string errorMessage = EvraRixApp.StringManager.GetFormatString("IDS_SearchComplete");

            int totalFileCount = 0;
            // The count is the total list view's row count, or 0 when that view is absent.
            if(EvraRixApp.Instance.resultViewSiteCli.GetPrivacyView().totalListView != null)
            {
                totalFileCount = EvraRixApp.Instance.resultViewSiteCli.GetPrivacyView().totalListView.RowCount;
            }

            string message = string.Format(errorMessage, totalFileCount);

            Hnc.Controls.MessageBox.Show(EvraRixApp.ControlEngine,
                message, statusMessage, MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Info);
        }

        public void ShowNoSettingDirMessageBox()
        {
            const string Id = "IDS_NotSetSearchingFolder";
            EvraRixApp.Framework.WarningMessageUsingKey(Id);
        }
    }
}

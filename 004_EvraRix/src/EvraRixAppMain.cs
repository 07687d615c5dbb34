using System.Collections.Generic;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Frame;
using Hnc.Util;
using System.Diagnostics;
using System.Threading;
using Hnc.Controls.Native;
using System;

namespace EvraRix
{
    // 프로그램의 메인
    internal sealed class EvraRixAppMain
    {
        #region Constant & Readonly
        const string ProductName = "hoffice";
        const string VersionName = "110";
        const string AppName = "EvraRix";

        static Mutex mutex = new Mutex(true, "EvraRixAppMain_110");
        public static Mutex FrameMutex = null;
        #endregion

        #region Static Field
        public static uint UM_FILE_OPEN = OSUtil.AddUACWindowMessageFilter(1226u);
        #endregion

        #region Member Field
        private Application application;
        #endregion

        #region Main Function
        [STAThread()]
        public static void Main(string[] args)
        {
            if (FrameEngine.IsRequiredReboot())
                return;

            EvraRixAppMain app = new EvraRixAppMain();
            app.Run(true, args);
        }
        #endregion

        #region Constructor & Destructor
        public EvraRixAppMain()
        {
        }

        #endregion

        #region Private Method
        private List<Process> FindOtherProcess(Process current)
        {
            List<Process> others = new List<Process>();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                try
                {
                    if (process.Id != current.Id && process.MainModule.FileName.ToLower() == current.MainModule.FileName.ToLower())
                        others.Add(process);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // 다른 사용자/세션의 프로세스는 모듈 정보를 읽을 수 없으므로 제외
                }
            }

            return others;
        }

        private bool Run(bool isSingleInstance, string[] commandline)
        {
            if (isSingleInstance)
            {
                #region Single Process
#if !DEBUG
                bool alreadyExist = false;
                try
                {
                    alreadyExist = !mutex.WaitOne(TimeSpan.Zero, true);
                }
                catch (System.Threading.AbandonedMutexException)
                {
                    // 이미 존재함. 상태가 알수 없음
                    alreadyExist = false;
                }

                if (alreadyExist)
                {
                    //same Mutex Exist.
                    try
                    {
                        // Privacy의 Mutex를 생성합니다.
                        FrameMutex = new Mutex(true, "EvraRixAppMain_110_Frame");

                        FrameMutex.WaitOne();
                        FrameMutex.ReleaseMutex();
                        FrameMutex.Dispose();
                        FrameMutex = null;
                    }
                    catch (System.Threading.AbandonedMutexException)
                    {
                        // 이미 존재함. 상태가 알수 없음
                    }

                    Process current = Process.GetCurrentProcess();
                    List<Process> others = this.FindOtherProcess(current);

                    // argument 처리
                    long threadId = 0;
                    if (0 < commandline.Length)
                    {
                        threadId = NativeMethods.GetCurrentThreadId();
                        OSUtil.CreateOpenMemoryMappedFile(AppName, VersionName, commandline, ref threadId);
                    }

                    foreach (Process other in others)
                    {
                        if (other.MainWindowHandle != IntPtr.Zero)
                        {
                            WINDOWPLACEMENT placement = WINDOWPLACEMENT.Default;
                            NativeMethods.GetWindowPlacement(other.MainWindowHandle, ref placement);
                            if (placement.ShowCmd == ShowWindowCommands.Minimized)
                                NativeMethods.ShowWindow(other.MainWindowHandle, (int)ShowWindowCommands.Restore);

                            NativeMethods.BringWindowToTop(other.MainWindowHandle);
                            NativeMethods.SetForegroundWindow(other.MainWindowHandle);

                            if (commandline.Length == 0)
                                NativeMethods.PostMessage(other.MainWindowHandle, UM_FILE_OPEN, IntPtr.Zero, IntPtr.Zero);
                            else
                                NativeMethods.PostMessage(other.MainWindowHandle, UM_FILE_OPEN, IntPtr.Zero, new IntPtr(NativeMethods.GetCurrentThreadId()));

                            return false;
                        }
                    }
                }
                else
                {
                    // Privacy의 Mutex를 생성합니다.
                    FrameMutex = new Mutex(true, "EvraRixAppMain_110_Frame");
                }
#endif
                #endregion
            }
#if !DEBUG
            else
            {
                // Privacy의 Mutex를 생성합니다.
                FrameMutex = new Mutex(true, "EvraRixAppMain_110_Frame");
            }
#endif

            this.application = new Application();
            this.application.Startup += new StartupEventHandler(application_Startup);
            this.application.Exit += new ExitEventHandler(application_Exit);
            this.application.Run();

            this.application.Startup -= new StartupEventHandler(application_Startup);
            this.application.Exit -= new ExitEventHandler(application_Exit);

            return false;
        }

        private void application_Startup(object sender, StartupEventArgs e)
        {
            EvraRixApp.Instance.FrameEngine.Init("hoffice", "110", "EvraRix", null, null, PathManager.GetRealCultureName(null, ThemeInfo.CreateThemeInfo("EvraRix", VersionName), "EvraRix", VersionName), null);
            try
            {
                EvraRixApp.Instance.InitNativeInstance();
            }
            catch (System.IO.FileNotFoundException)
            {
                string sMessage = EvraRixApp.StringManager.GetString("IDS_HYPERLINK_ERR_DLL_NOT_FOUND", false);
                Hnc.Controls.MessageBox.Show(EvraRixApp.ControlEngine, sMessage, string.Empty, Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Warning);
                this.application.Shutdown();
            }
            EvraRixApp.Instance.FrameEngine.FrameManager.AllFrameClosed += new EventHandler(FrameManager_AllFrameClosed);
            EvraRixApp.Instance.CreateFrame();

        }

        void FrameManager_AllFrameClosed(object sender, EventArgs e)
        {
            if (mutex != null)
            {
                try
                {
                    mutex.ReleaseMutex();
                }
                catch (System.ApplicationException)
                {
                }
                mutex.Dispose();
                mutex = null;
            }

        }
        private void application_Exit(object sender, ExitEventArgs e)
        {
            EvraRixApp.Instance.FrameEngine.FrameManager.AllFrameClosed -= new EventHandler(FrameManager_AllFrameClosed);

            EvraRixApp.Instance.FrameEngine.Exit();

            try
            {
                EvraRixApp.Instance.ExitNativeInstance();
            }
            catch (System.IO.FileNotFoundException)
            {
            }
        }
        #endregion
    }
}

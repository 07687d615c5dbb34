/*
 * Starts the program and owns its lifetime. Main parses the command line, may claim the
 * single-instance mutexes and show the splash early, tries to load a native module that must pass
 * a SHA-256 check, then calls AppStart and Run. Run either hands the request to an instance that
 * is already running, through a posted window message and a memory-mapped command line, or runs a
 * WPF Application until it is shut down explicitly. The Startup event calls StartApp, which runs
 * InitApp (and InitFrameEngine) once, then creates a frame for the shell command. Static fields
 * for the splash, the mutexes, isInitApp and isLoadedBlackFort are shared by all of these steps.
 */
using System;
using System.Threading;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using System.IO;
using System.Diagnostics;
using Hsl.Util;
using Hsl.Define;
using Hnc.Util;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Frame;
using Hnc.Office.Util;
using Hnc.Office.Dlg;
using Hnc.Office.Controls.Manager;
using System.ComponentModel;
using Talretec.Static;
using HncOfficeModule;
using System.Runtime.InteropServices;
using System.Xml;
using System.Security.Cryptography;

using FrameModeFlag = Hsl.Define.HslDef.FrameModeFlag;

namespace Hsl
{
    internal sealed class HslAppMain
    {
        #region Consts
        public const string ProductName = "hoffice";
        /// <summary>
        /// VersionName is also used in the option file path, the splash theme and position lookups,
        /// and the key of the memory-mapped command line.
        /// </summary>
        public const string VersionName = "110";
        public const string AppName = "HShow";

        /// <summary>
        /// The lower-cased executable path, with its backslashes removed, is appended to these
        /// names. Copies installed in different folders therefore get different mutexes.
        /// </summary>
        private const string AppMutexName = "HslAppMain_110";
        private const string AppFrameMutexName = "HslAppMain_110_Frame";
        /// <summary>
        /// Message id obtained through OSUtil.AddUACWindowMessageFilter and posted to a running
        /// instance's frame window to ask it to open files. The lParam is zero, or the key of the
        /// command line stored in the memory-mapped file.
        /// </summary>
        public static uint UM_FILE_OPEN = OSUtil.AddUACWindowMessageFilter(1226);
        #endregion
        #region Property
        /// <summary>
        /// Set in Run so that code outside this class can reach the WPF Application object.
        /// </summary>
        public static Application Global_Application { get; private set; }
        /// <summary>
        /// Set while InitApp is running, so that a re-entrant call returns false instead of
        /// starting a second initialization.
        /// </summary>
        bool IsInitializingAppEngine { get; set; }
        #endregion

        Application application;
        HslIdleManager idleManager;
        /// <summary>
        /// Kept on the instance because OnApplicationStartup needs the parser from Main, and
        /// StartupEventArgs does not carry it.
        /// </summary>
        HslCommandParser AppStartCommandLineParser;

        #region BlackCort 
        #region BlackFort

        [DllImport("Kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadLibraryW([MarshalAs(UnmanagedType.LPWStr)]String fileName);

        [DllImport("Kernel32.dll")]
        private static extern void FreeLibrary(IntPtr hModule);

        [DllImport("Kernel32.dll", EntryPoint = "GetModuleHandle")]
        private static extern IntPtr GetModuleHandleW([MarshalAs(UnmanagedType.LPWStr)]String moduleName);

        /// <summary>
        /// Result codes stored in isLoadedBlackFort. InitApp retries the load and warns only on
        /// FAIL_LOAD, so NO_USE_LOAD (turned off by an option) skips both.
        /// </summary>
        private const int NO_USE_LOAD = 0;
        private const int SUCCESS_LOAD = 1;
        private const int FAIL_LOAD = -1;

        /// <summary>
        /// The computed digest is written with uppercase X2 hex digits, so this constant must stay
        /// uppercase for the comparison to match.
        /// </summary>
        private const string _BLACKFORT_HASH_VALUE = "94561CC7B38F2E81E31708F3747769EE779503A515289C1B6ACAA2DD2C42A543";
        private const string _BFAMD_HASH_VALUE = "cf1e6ed6e6df8b9f058f792c5b1b82a4c0895f3373799ffce7d378e2c55da5ef";

        /// <summary>
        /// Starts as FAIL_LOAD and is overwritten by Main before the application starts.
        /// </summary>
        private static int isLoadedBlackFort = FAIL_LOAD;

        /// <summary>
        /// Order of checks: the option check, a handle that is already loaded, the path, whether
        /// the file exists, the SHA-256 of the whole file, and then LoadLibraryW. Any exception
        /// while hashing disposes the stream and hasher and returns FAIL_LOAD.
        /// </summary>
        private static int LoadBlackFort()
        {
            if (!PreCheckBlackFort())
            {
                return NO_USE_LOAD;
            }

            // If the module at this path is already mapped into the process, the file is not
            // hashed again.
            IntPtr loadedModule = GetModuleBlackFort();
            if (loadedModule != IntPtr.Zero)
            {
                return SUCCESS_LOAD;
            }

            string strBFPath = string.Empty;
            GetPathBlackFort(ref strBFPath);

            if (string.IsNullOrEmpty(strBFPath))
            {
                return FAIL_LOAD;
            }

            if (System.IO.File.Exists(strBFPath) == false)
            {
                return FAIL_LOAD;
            }

            FileStream fileStreamHash = null;
            SHA256 hashCalc = null;
            try
            {
                // The FileStream constructor throws on a missing or locked file instead of
                // returning null, so the catch block below handles that case.
                fileStreamHash = new FileStream(strBFPath, FileMode.Open, FileAccess.Read);
                if (fileStreamHash == null)
                {
                    return FAIL_LOAD;
                }

                hashCalc = new SHA256Managed();
                byte[] hashValue = hashCalc.ComputeHash(fileStreamHash);

                // The stream is closed before LoadLibraryW, so this process no longer holds the
                // file open when it is loaded.
                fileStreamHash.Close();
                fileStreamHash.Dispose();
                fileStreamHash = null;

                hashCalc.Clear();
                hashCalc.Dispose();
                hashCalc = null;

                string strHash = string.Empty;
                // Each byte becomes two uppercase hex digits (0x0A gives "0A"), so the 32-byte
                // digest yields a 64-character string.
                for (int i = 0; i < hashValue.Length; ++i)
                {
                    strHash += string.Format("{0:X2}", hashValue[i]);
                }

                if (string.IsNullOrEmpty(strHash))
                {
                    return FAIL_LOAD;
                }

                // Any mismatch refuses the load, and the file is never passed to LoadLibraryW.
                if (strHash.CompareTo(_BLACKFORT_HASH_VALUE) != 0)
                {
                    return FAIL_LOAD;
                }
            }
            catch (Exception)
            {
                if (fileStreamHash != null)
                {
                    fileStreamHash.Close();
                    fileStreamHash.Dispose();
                    fileStreamHash = null;
                }

                if (hashCalc != null)
                {
                    hashCalc.Clear();
                    hashCalc.Dispose();
                    hashCalc = null;
                }

                return FAIL_LOAD;
            }

            // The returned handle is not kept. GetModuleBlackFort finds the module again by its
            // path.
            IntPtr ip_load = LoadLibraryW(strBFPath);

            if (ip_load == IntPtr.Zero)
            {
                return FAIL_LOAD;
            }

            return SUCCESS_LOAD;
        }
        private static void UnLoadBlackFort()
        {
        }
        /// <summary>
        /// Returns the handle of the module at GetPathBlackFort's path if this process has already
        /// loaded it, and IntPtr.Zero otherwise or when the path is empty.
        /// </summary>
        private static IntPtr GetModuleBlackFort()
        {
            string strBFPath = string.Empty;
            GetPathBlackFort(ref strBFPath);

            if (string.IsNullOrEmpty(strBFPath))
            {
                return IntPtr.Zero;
            }

            return GetModuleHandleW(strBFPath);
        }

        /// <summary>
        /// Returns false only when optionInfo.xml (under roaming AppData,
        /// Talretec\User\Common\VersionName) has Common/OptionInfo/DisableBlackFort with a value
        /// attribute that parses to 1. A missing file, node or attribute, a value such as "0", or
        /// an unparsable one such as "abc", all give true.
        /// </summary>
        private static bool PreCheckBlackFort()
        {
            string str_roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify);
            string str_common = string.Format("{0}\\Talretec\\", str_roaming);
            string str_user = string.Format("{0}User\\", str_common);
            string str_opt_file = string.Format("{0}Common\\{1}\\optionInfo.xml", str_user, VersionName);

            if (string.IsNullOrEmpty(str_opt_file))
            {
                return true;
            }

            try
            {
                if (System.IO.File.Exists(str_opt_file) == false)
                {
                    return true;
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(str_opt_file);

                const string _1 = "Common";
                const string _2 = "OptionInfo";
                const string _3 = "DisableBlackFort";
                const string _4 = "value";

                // Only the children below the root element are looked up by name. The root
                // element's own name is not checked.
                XmlNode topNode = doc.DocumentElement;
                if (topNode == null)
                {
                    return true;
                }

                XmlNode commonNode = topNode.SelectSingleNode(_1);
                if (commonNode == null)
                {
                    return true;
                }

                XmlNode optinfoNode = commonNode.SelectSingleNode(_2);
                if (optinfoNode == null)
                {
                    return true;
                }

                XmlNode enableblackfortNode = optinfoNode.SelectSingleNode(_3);
                if (enableblackfortNode == null)
                {
                    return true;
                }

                if (enableblackfortNode.Attributes[_4] == null)
                {
                    return true;
                }

                // int.Parse throws on non-numeric text. The empty catch below swallows that and
                // the method returns true.
                int valueFlag = int.Parse(enableblackfortNode.Attributes[_4].Value);
                if (valueFlag == 1)
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>
        /// Builds the path of the module file in the directory of the executing assembly. It falls
        /// back to the AppDomain base directory when that directory name comes back empty, and
        /// returns the result through the ref parameter.
        /// </summary>
        private static void GetPathBlackFort(ref string blackFortPath)
        {
            string str_exec_path = Assembly.GetExecutingAssembly().Location;
            string str_dir_path = Path.GetDirectoryName(str_exec_path);
            if (string.IsNullOrEmpty(str_dir_path))
            {
                str_dir_path = AppDomain.CurrentDomain.BaseDirectory;
            }

            StringBuilder str_new_path = new StringBuilder(str_dir_path);
            if (str_dir_path[str_dir_path.Length - 1] != '\\')
            {
                str_new_path.Append("\\");
            }

            str_new_path.Append("\\A3Dll32.dll");
            blackFortPath = str_new_path.ToString();
        }

        #endregion
        #endregion

        #region Splash

        /// <summary>
        /// isShowSplash is never reset in this class, so ShowSplash builds a splash at most once
        /// per process, even after the splash has been closed and set to null.
        /// </summary>
        private static Hnc.SplashScreen.SplashScreen splash = null;
        private static bool isShowSplash = false;

        /// <summary>
        /// Places the splash inside the working area around the last saved frame rectangle, and
        /// takes its UX XML, culture and right-to-left flag from the saved theme. If it is called
        /// again once a splash has been shown, nothing happens.
        /// </summary>
        public static void ShowSplash(double progress = 0.0)
        {
            if (isShowSplash == true)
            {
                return;
            }


            Size splashSize = new Size();
            Point splashLocation = new Point();
            Rect lastFrameRect = new Rect();
            // When no frame position was saved, lastFrameRect stays empty and GetWorkingRect
            // receives that empty rectangle.
            if (RecentManager.GetFramePositionInfo(HslAppMain.AppName, HslAppMain.VersionName, ref splashLocation, ref splashSize))
            {
                lastFrameRect = new Rect(splashLocation, splashSize);
            }

            Rect workingRect = CoordinateUtil.GetWorkingRect(lastFrameRect);

            ThemeInfo splashTheme = ThemeInfo.CreateThemeInfo(HslAppMain.AppName, HslAppMain.VersionName);


            string defaultCultureName = PathManager.GetRealCultureName(null, splashTheme, HslAppMain.AppName, HslAppMain.VersionName);

            splash = new Hnc.SplashScreen.SplashScreen(HslAppMain.AppName,
                                        (splashTheme.UxXmlName == null) ? PathManager.DefaultUxXmlName : splashTheme.UxXmlName,
                                        PathManager.DefaultUxXmlName,
                                        defaultCultureName,
                                        PathManager.IsRtlCulture(defaultCultureName),
                                        PathManager.ExeDir,
                                        workingRect);

            splash.Show(progress);

            isShowSplash = true;
        }

        /// <summary>
        /// Does nothing once the splash is closed or has reached 100. DoEvents pumps pending window
        /// messages so that the splash can repaint while the UI thread is busy initializing.
        /// </summary>
        public static void UpdateSplashProgress(double value)
        {
            if (splash != null)
            {
                if (splash.Progress < 100.0)
                {
                    splash.Progress = value;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Handed to the framework together with RestoreSplash in InitApp, so that dialogs can take
        /// the splash off the screen and bring it back.
        /// </summary>
        private void HideSplash()
        {
            if (splash != null)
            {
                if (isShowSplash)
                {
                    splash.Hide();
                }
            }
        }

        /// <summary>
        /// Shows the splash again with its progress reset to 0, and swaps its image first if the
        /// framework reports SplashChanged.
        /// </summary>
        private void RestoreSplash()
        {
            if (splash != null)
            {
                if (isShowSplash)
                {
                    if (HslApp.Framework.SplashChanged)
                    {
                        splash.ChangeSplashImage();
                    }

                    splash.Show(0.0);
                }
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// Set through OSUtil.OpenMutex in Main and Run, and released and disposed in
        /// FrameManager_AllFrameClosed.
        /// </summary>
        static Mutex appMutex = null;

        /// <summary>
        /// In Run, a process whose OpenMutex call returned true creates this mutex and blocks on
        /// WaitOne until the current owner releases it. If the owner ends without releasing it, the
        /// AbandonedMutexException is caught and the process continues.
        /// </summary>
        public static Mutex FrameMutex = null;

        /// <summary>
        /// Becomes true only at the end of a successful InitApp. After that, StartApp skips
        /// initialization and only clears modal dialogs.
        /// </summary>
        static bool isInitApp = false;

        /// <summary>
        /// WPF requires its UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            HslCommandParser commandParser = new HslCommandParser();
            commandParser.ExecuteParsing(args);

            #region Process Single Instance
            // Checked only when the logo is to be shown. When OpenMutex returns false, this
            // process shows the splash at once (progress 1) and, in single-process mode, creates
            // the frame mutex already owned.
            if (isInitApp == false && commandParser.ShowLogo == true)
            {
                Process appProcess = Process.GetCurrentProcess();
                // For example, "C:\Apps\HShow.exe" becomes "c:appshshow.exe".
                string strAppName = appProcess.MainModule.FileName.Replace("\\", String.Empty).ToLower();
                if (OSUtil.OpenMutex(AppMutexName + strAppName, ref appMutex) == false)
                {
                    if (commandParser.IsSingleProcessType())
                    {
                        FrameMutex = new Mutex(true, AppFrameMutexName + strAppName);
                    }

                    HslAppMain.ShowSplash(1.0);
                }
            }
            #endregion

            //Multi-Core JIT Optimization
            StartupOptimization.ActivateMultiCoreJit(HslAppMain.AppName);

            // First load attempt, made before any engine starts. InitApp tries again when this
            // gives FAIL_LOAD.
            isLoadedBlackFort = LoadBlackFort();

            UpdateSplashProgress(5.0);

            AppStart(args, commandParser);

            // Reached only after AppStart returns, that is, after the application's message loop
            // has ended.
            UnLoadBlackFort();
        }

        /// <summary>
        /// Does not start anything when a reboot is required. Otherwise it builds an instance that
        /// keeps the parser and runs it in single- or multi-process mode, as the parser selects.
        /// </summary>
        public static bool AppStart(string[] args, HslCommandParser commandParser)
        {
            //	necessary to reboot
            if (CommonUtil.IsRequiredReboot())
            {
                return false;
            }

            HslAppMain appMain = new HslAppMain();
            appMain.AppStartCommandLineParser = commandParser;

            return appMain.Run(appMain.AppStartCommandLineParser.IsSingleProcessType(), args);
        }

        /// <summary>
        /// English fallback text. InitApp replaces it with the localized IDS_UnhandledException
        /// string once the string manager is ready.
        /// </summary>
        private string unhandledExceptionMessage = "An error occured while running the program.\nDo you want to exit?";

        public HslAppMain()
        {
            isInitApp = false;
            IsInitializingAppEngine = false;
        }
        #endregion



        /// <summary>
        /// In single-instance mode, when OpenMutex returns true, this process does not start a UI.
        /// It waits on the frame mutex, stores its command line, finds another process with the
        /// same executable path that has a frame window, posts UM_FILE_OPEN to it and returns.
        /// Otherwise it creates the WPF Application and blocks until shutdown.
        /// </summary>
        private bool Run(bool isSingleInstance, string[] commandline)
        {
            if (isSingleInstance == true)
            {
                Process appProcess = Process.GetCurrentProcess();
                string strAppName = appProcess.MainModule.FileName.Replace("\\", String.Empty).ToLower();
                if (OSUtil.OpenMutex(AppMutexName + strAppName, ref appMutex) == true)
                {
                    try
                    {
                        FrameMutex = new Mutex(true, AppFrameMutexName + strAppName);
                        FrameMutex.WaitOne();
                        FrameMutex.ReleaseMutex();
                        FrameMutex.Dispose();
                        FrameMutex = null;
                    }
                    catch (AbandonedMutexException)
                    {
                        // do nothing
                    }

                    // Despite its name, this holds the process id, used as the key of the stored
                    // command line. It stays 0 when there are no arguments, and the receiver then
                    // skips reading.
                    long threadId = 0;
                    if (commandline.Length > 0)
                    {
                        threadId = appProcess.Id;
                        OSUtil.CreateOpenMemoryMappedFile(AppName, VersionName, commandline, ref threadId);
                    }

                    Process[] sameAppProcesses = Process.GetProcessesByName(appProcess.ProcessName);
                    foreach (Process process in sameAppProcesses)
                    {
                        try
                        {
                            // Skips this process and any process started from a different
                            // executable path. MainModule can throw for a process that has exited
                            // or cannot be inspected, so such processes are skipped too.
                            if (process.Id == appProcess.Id ||
                                String.Compare(process.MainModule.FileName, appProcess.MainModule.FileName, true) != 0)
                            { continue; }
                        }
                        catch (InvalidOperationException)
                        {
                            continue;
                        }
                        catch (Win32Exception)
                        {
                            continue;
                        }

                        IntPtr ptrHostWnd = Hnc.Frame.FrameManager.FindFirstFrameWindowImplHandle(process, AppName);
                        if (ptrHostWnd != IntPtr.Zero)
                        {
                            if (commandline.Length == 0)
                            {
                                Hnc.Controls.Native.NativeMethods.PostMessage(ptrHostWnd, UM_FILE_OPEN, IntPtr.Zero, IntPtr.Zero);
                            }
                            else
                            {
                                Hnc.Controls.Native.NativeMethods.PostMessage(ptrHostWnd, UM_FILE_OPEN, IntPtr.Zero, new IntPtr(threadId));
                            }

                            // Only the first process with a frame window is notified, and this
                            // process then exits. If none is found, it also exits without opening
                            // anything.
                            return false;
                        }
                    }

                    return false;
                }
            }

            UpdateSplashProgress(10.0);

            //Application 클래스 생성
            application = new Application();
            //프로퍼티에 레퍼런스 보관
            Global_Application = application;

            //이벤트 핸들러 설정(App Startup, App Exit,...)
            application.Startup += new StartupEventHandler(OnApplicationStartup);
            application.Exit += new ExitEventHandler(OnApplicationExit);
            application.DispatcherUnhandledException += new DispatcherUnhandledExceptionEventHandler(OnApplicationDispatcherUnhandledException);
            // With explicit shutdown, the application keeps running while no window is open, until
            // FrameManager_AllFrameClosed or a failed startup calls Shutdown.
            application.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            // Blocks here until Shutdown, and the handlers below are detached only after that.
            application.Run();

            //이벤트 핸들링 해제
            application.Startup -= new StartupEventHandler(OnApplicationStartup);
            application.Exit -= new ExitEventHandler(OnApplicationExit);
            application.DispatcherUnhandledException -= new DispatcherUnhandledExceptionEventHandler(OnApplicationDispatcherUnhandledException);


            return false;
        }

        /// <summary>
        /// Receives a hand-off from another instance. It reads the command line stored under
        /// threadId (if threadId is 0, or nothing was stored, the parser keeps its defaults) and
        /// calls StartApp without forcing it, so the call may be deferred.
        /// </summary>
        public void OpenFromOtherInstance(long threadId)
        {
            HslCommandParser commandParser = new HslCommandParser();
            if (threadId != 0)
            {
                string[] commandline = OSUtil.ReadOpenMemoryMappedFile(AppName, VersionName, threadId);
                if (commandline != null)
                {
                    commandParser.ExecuteParsing(commandline);
                }
            }

            StartApp(commandParser);
        }

        #region AppMain Event Handlers
        /// <summary>
        /// isStartUp is set once OnApplicationStartup finishes, and lockStartApp is set while a
        /// StartApp call is in progress. A non-forced StartApp is queued again while the first is
        /// false or the second is true.
        /// </summary>
        bool isStartUp;
        bool lockStartApp;

        /// <summary>
        /// Ends the application when shell pre-processing says not to continue, or when the forced
        /// StartApp fails, closing the splash first in that case. isStartUp is set even on failure.
        /// </summary>
        void OnApplicationStartup(object sender, StartupEventArgs e)
        {
            HslAppModule.HslLogProfiler.GetInstance().Log("App - Start");

            bool isContinue = HslApp.PreProcessShellCommand(AppStartCommandLineParser);

            UpdateSplashProgress(15.0);

            if (isContinue == false)
            {
                application.Shutdown();
                return;
            }

            if (StartApp(AppStartCommandLineParser, true) == false)
            {
                //	스플래시 감추기
                if (splash != null)
                {
                    splash.Close();
                    splash = null;
                }

                application.Shutdown();
            }

            isStartUp = true;
        }



        /// <summary>
        /// Tears down in order: the splash, the idle manager, the saved positions of four named
        /// helper windows, temporary and recent files, then the app engine before the frame engine
        /// and environment, and finally the DrataBex service.
        /// </summary>
        void OnApplicationExit(object sender, ExitEventArgs e)
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }

            if (idleManager != null)
            {
                idleManager.End();
                idleManager = null;
            }

            //Recent 위치 정보 지우기
            HslApp.ControlEngine.RecentManager.ClearFramePosition("HPhoto");
            HslApp.ControlEngine.RecentManager.ClearFramePosition("TextTo3D");
            HslApp.ControlEngine.RecentManager.ClearFramePosition("TalretecFinder");
            HslApp.ControlEngine.RecentManager.ClearFramePosition("PelreRo");

            //Temp 파일

            TalkafeUtil.DeleteTempFile();
            HslApp.Instance.ResetRecentFile();

            //공통 엔진 종료
            HslApp.Instance.ExitAppEngine();

            //Framework 종료
            HslApp.Instance.FrameEngine.Exit();
            HslApp.Instance.ResetEnv();

            //	DrataBex Service 종료
            HslApp.Instance.ExitDrataBexService();

            //app module 로그 끄기
            HslAppModule.HslLogProfiler.GetInstance().Log("App - End");
        }

        /// <summary>
        /// When the engines are not ready yet, the exception is left unhandled.
        /// InsufficientMemoryException derives from OutOfMemoryException, so it is tested first and
        /// is swallowed without the GC.Collect. COM exceptions are swallowed too. For anything else
        /// the user is asked: Yes leaves the exception unhandled, and No marks it handled so the
        /// program keeps running.
        /// </summary>
        void OnApplicationDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            if (HslApp.ControlEngine == null ||
                HslApp.Framework == null)
            {
                return;
            }

            if (HslApp.Framework.IsOption("EnableExceptionLog"))
            {
                HslApp.ControlEngine.LogManager.SaveExceptionLog(e);
            }

            if (e.Exception is System.InsufficientMemoryException)
            {
                e.Handled = true;
                return;
            }

            if (e.Exception is System.Runtime.InteropServices.COMException)
            {
                e.Handled = true;
                return;
            }

            if (e.Exception is OutOfMemoryException)
            {
                GC.Collect();
                e.Handled = true;
                return;
            }

            MessageBoxResult result = System.Windows.MessageBox.Show(
                string.Format("{0}\n\n{1}", unhandledExceptionMessage, e.Exception.Message),
                HslApp.PathManager.AppName,
                MessageBoxButton.YesNo,
                MessageBoxImage.Error);

            if (result != MessageBoxResult.Yes)
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Returns false without subscribing to frame events when the frame engine fails to
        /// initialize. On success it hooks the first-frame-loaded and all-frames-closed events that
        /// close the splash and shut the application down.
        /// </summary>
        bool InitFrameEngine()
        {
            // This is for log
            HslApp.Instance.AppMain = this;

            if (HslApp.Instance.FrameEngine.Init(ProductName,
                                                VersionName,
                                                AppName,
                                                null,
                                                null,
                                                null,
                                                null) == false)
            {
                return false;
            }

            HslApp.Instance.FrameEngine.FrameManager.FirstFrameLoaded += FrameManager_FirstFrameLoaded;
            HslApp.Instance.FrameEngine.FrameManager.AllFrameClosed += FrameManager_AllFrameClosed;

            return true;
        }
        /// <summary>
        /// Does nothing after a successful run, and returns false while another run is in progress.
        /// InitAppEngine runs on a background worker while the string, skin, culture font, command
        /// and data source managers start on this thread. The two join at the event wait, and then
        /// the DRM module is registered. The splash advances from 20 to 70 along the way.
        /// </summary>
        bool InitApp(HslCommandParser commandParser)
        {
            if (isInitApp == true)
            {
                return true;
            }

            if (IsInitializingAppEngine == true)
            {
                return false;
            }

            IsInitializingAppEngine = true;

            // Init Frame Engine
            InitFrameEngine();

            UpdateSplashProgress(20.0);

            // 구버전 파일 존재시, 에셋 정보는 환경설정으로 복사한다.
            if (DramezaAssetInfoManager.IsExistOldIniFile() == true)
            {
                // The old asset information is copied on a worker that is never waited for, so
                // initialization continues while it runs.
                BackgroundWorker copyAssetBgWorker = new BackgroundWorker();
                copyAssetBgWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
                {
                    DramezaAssetInfoManager.UpdateOldAssetFileInfo(HslApp.Instance.FrameEngine.ControlEngine);
                };
                copyAssetBgWorker.RunWorkerAsync();
            }

            UpdateSplashProgress(25.0);

            //app_engine을 생성한다.
            HslAppModule.HslLogProfiler.GetInstance().Log("CreateAppEngine - Start");
            HslApp.Instance.CreateAppEngine();
            HslAppModule.HslLogProfiler.GetInstance().Log("CreateAppEngine - End");

            UpdateSplashProgress(30.0);


            //공통 엔진 초기화
            AutoResetEvent initAppEngineEvent = new AutoResetEvent(false);
            bool initAppEngineResult = false;

            BackgroundWorker initAppEngineBgWorker = new BackgroundWorker();
            initAppEngineBgWorker.DoWork += delegate(object sender, DoWorkEventArgs e)
            {
                HslAppModule.HslLogProfiler.GetInstance().Log("InitAppEngine - Start");
                initAppEngineResult = HslApp.Instance.InitAppEngine();
                HslAppModule.HslLogProfiler.GetInstance().Log("InitAppEngine - End");
                if (!initAppEngineResult)
                {
                    HslAppModule.HslLogProfiler.GetInstance().Log("엔진 초기화 실패");
                }
                initAppEngineEvent.Set();
            };
            initAppEngineBgWorker.RunWorkerAsync();

            UpdateSplashProgress(35.0);

            //문자열 관리자 초기화
            HslAppModule.HslLogProfiler.GetInstance().Log("StringManager.InitInternal");
            HslApp.Instance.FrameEngine.ControlEngine.StringManager.InitInternal();

            UpdateSplashProgress(40.0);

            // Read here because the string manager has just been initialized.
            unhandledExceptionMessage = HslApp.StringManager.GetString("IDS_UnhandledException");

            //스킨 관리자 초기화
            HslAppModule.HslLogProfiler.GetInstance().Log("SkinManager.InitInternal_NoFrame");
            HslApp.Instance.FrameEngine.ControlEngine.SkinManager.InitInternal_NoFrame();

            UpdateSplashProgress(45.0);

            //문화권별 폰트 관리자 초기화
            HslAppModule.HslLogProfiler.GetInstance().Log("CultureFontManager.InitInternal");
            (HslApp.Instance.FrameEngine.ControlEngine as Hnc.Office.Controls.OfficeControlEngine).CultureFontManager.InitInternal();

            UpdateSplashProgress(50.0);

            //명령 관리자 초기화
            HslAppModule.HslLogProfiler.GetInstance().Log("CommandManager.InitInternal");
            HslApp.Instance.FrameEngine.CommandManager.InitInternal();

            UpdateSplashProgress(55.0);

            //데이터소스 관리자 초기화
            HslAppModule.HslLogProfiler.GetInstance().Log("DataSourceManager.InitInternal");
            HslApp.Instance.FrameEngine.DataSourceManager.InitInternal();

            UpdateSplashProgress(60.0);

            initAppEngineEvent.WaitOne();

            UpdateSplashProgress(65.0);

            HslAppModule.HslLogProfiler.GetInstance().Log("RegisterDRMModule");
            HslApp.Instance.RegisterDRMModule();

            UpdateSplashProgress(70.0);

            // Clearing the in-progress flag lets a later StartApp call try initialization again.
            if (initAppEngineResult == false)
            {
                HslAppModule.HslLogProfiler.GetInstance().Log("InitApp - Fail");
                IsInitializingAppEngine = false;
                return false;
            }

            HslAppModule.HslLogProfiler.GetInstance().Log("InitApp - Success");

            // The splash delegates reach the framework only after the engine has initialized.
            HslApp.Framework.SettingAppSplashDelegate(HideSplash, RestoreSplash);

            HslAppModule.HslLogProfiler.GetInstance().Log("PostInitAppEngine - Start");
            if (HslApp.Instance.PostInitAppEngine() == false)
            {
                return false;
            }
            HslAppModule.HslLogProfiler.GetInstance().Log("PostInitAppEngine - End");


            // Tried again only if Main's attempt gave FAIL_LOAD. If it still fails, a warning is
            // shown with the splash hidden. A return of 2 from the warning aborts startup, and any
            // other value shows the splash again and continues.
            if (isLoadedBlackFort == FAIL_LOAD)
            {
                if (LoadBlackFort() == FAIL_LOAD)
                {
                    if (splash != null)
                    {
                        if (isShowSplash)
                        {
                            splash.Hide();
                        }
                    }

                    if (HslApp.Instance.FrameEngine.ControlEngine.Framework.WarningMessageUsingKey("IDS_SECURITY_QUEST", "IDS_HShow", 1, null, 0, "") == 2)
                    {
                        return false;
                    }
                    else
                    {
                        if (splash != null)
                        {
                            if (isShowSplash)
                            {
                                splash.Show(0.0);
                            }
                        }
                    }
                }
            }

            IsInitializingAppEngine = false;
            isInitApp = true;

            return true;
        }

        /// <summary>
        /// Used both for the first start (forced from OnApplicationStartup) and for later open
        /// requests. An active sub-modal frame only gets activated. Otherwise the app is
        /// initialized, or its modal dialogs are cleared, consent is asked, a frame mode is chosen,
        /// a frame may be created, and the shell command runs.
        /// </summary>
        bool StartApp(HslCommandParser commandParser, bool isForce = false)
        {
            HslAppModule.HslLogProfiler.GetInstance().Log("Start App - Start");

            if (HslApp.FrameManager.ActivateSubModalFrame() == true)
            {
                return true;
            }


            if (isForce == false)
            {
                // The call re-queues itself at ApplicationIdle priority until startup has finished
                // and no other StartApp is running.
                if (isStartUp == false || lockStartApp == true)
                {
                    Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, (Action)delegate()
                    {
                        StartApp(commandParser, false);
                    });

                    return true;
                }


                // While a system dialog is open on the current frame, the call is retried at
                // Background priority instead of opening now.
                if (isInitApp && HslApp.ControlEngine != null && HslApp.ControlEngine.FrameSite != null)
                {
                    IntPtr ptrSystemDialogHandle = HslApp.ControlEngine.FrameSite.GetSystemDialogHandle(HslApp.ControlEngine.FrameSite.CurrentFrame);
                    if (ptrSystemDialogHandle != IntPtr.Zero)
                    {
                        Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, (Action)delegate()
                        {
                            StartApp(commandParser, false);
                        });

                        return true;
                    }
                }
            }

            // Cleared on both return paths below, the failed InitApp and the normal end.
            lockStartApp = true;
            if (!isInitApp && commandParser.ShowLogo)
            {
                HslAppModule.HslLogProfiler.GetInstance().Log("ShowSplash");
                ShowSplash();
            }

            // True on the call that runs InitApp, and false on later calls once the app is
            // initialized. Only when it is true are autosaved files recovered for the Normal and
            // Open commands.
            bool appEngineAlreadyInited = true;
            if (isInitApp)
            {
                appEngineAlreadyInited = false;
                if (HslApp.ControlEngine != null && HslApp.ControlEngine.DlgManager != null)
                {
                    HslApp.ControlEngine.DlgManager.ClearModal();
                }
            }
            else if (InitApp(commandParser) == false)
            {
                lockStartApp = false;
                return false;
            }

            // 사용자 경험 개선 프로그램 참여 동의
            AgreeUsabilityDataUsage(HslApp.ControlEngine);

            //실행 방식 결정
            FrameModeFlag frameMode = FrameModeFlag.Normal;
            if (commandParser.HslShellCommand == (int)CommandMode.Server)
            {
                frameMode = FrameModeFlag.Ole;
            }
            else if (commandParser.HslShellCommand == (int)CommandMode.Print ||
                        commandParser.HslShellCommand == (int)CommandMode.DocPrintTo ||
                        commandParser.HslShellCommand == (int)CommandMode.PictureInPictureExtraPlayer)
            {
                frameMode = FrameModeFlag.NormalNoRuncher;
            }
            else if (commandParser.HslShellCommand == (int)CommandMode.Open)
            {
                if (commandParser.HslSourcePaths.Count > 0)
                {
                    frameMode = FrameModeFlag.NormalNoRuncher;
                }
            }
            else if (commandParser.HslShellCommand == (int)CommandMode.Edit ||
                    commandParser.HslShellCommand == (int)CommandMode.Slideshow)
            {
                frameMode = FrameModeFlag.None;
            }

            HslFrame newFrame = null;
            switch (frameMode)
            {
                case FrameModeFlag.Normal:
                    HslAppModule.HslLogProfiler.GetInstance().Log("Normal - CreateFrame - Start");
                    newFrame = HslApp.Instance.CreateFrame(frameMode);
                    HslAppModule.HslLogProfiler.GetInstance().Log("Normal - CreateFrame - End");

                    if (HslApp.RecentManager.GetLauncherDontShowAgain(HslApp.PathManager.AppName) == false)
                    {
                        newFrame.IsShowLauncher = true;
                    }
                    break;
                // A frame is created only when none is current, so an open request is otherwise
                // handled by the existing frame.
                case FrameModeFlag.NormalNoRuncher:
                    if (HslApp.Instance.Current == null)
                    {
                        newFrame = HslApp.Instance.CreateFrame(frameMode);
                    }
                    break;
                case FrameModeFlag.Ole:
                    // OLE server일 때는 implicit 런처 윈도가 보여서는 안된다. 
                    newFrame = HslApp.Instance.CreateFrame(frameMode);
                    break;
            }

            bool isShowLauncher = false;
            if (newFrame != null)
            {
                // Created for each frame made here. OnApplicationExit ends whichever instance is
                // held in the field.
                idleManager = new HslIdleManager();
                idleManager.Init();

                isShowLauncher = newFrame.IsShowLauncher;
            }

            HslAppModule.HslLogProfiler.GetInstance().Log("Process Shell Command - Start");
            // If the shell command fails, the frame just created is closed by force. An existing
            // frame is left alone.
            if (HslApp.Instance.ProcessShellCommand(commandParser, isShowLauncher) == true)
            {
                if (newFrame != null)
                {
                    if (isShowLauncher == true)
                    {
                        HslAppModule.HslLogProfiler.GetInstance().Log("Process Shell Command - ShowFrame");
                        newFrame.ShowFrame(true);
                    }

                    if (appEngineAlreadyInited == true)
                    {
                        switch(commandParser.HslShellCommand)
                        {
                            case (int)CommandMode.Normal:
                            case (int)CommandMode.Open:
                                HslApp.Instance.RecoverAutoSave();
                                break;
                        }
                    }
                }
            }
            else
            {
                if (newFrame != null)
                {
                    newFrame.CloseForceFrame();
                }
            }
            HslAppModule.HslLogProfiler.GetInstance().Log("Process Shell Command - End");

            //	스플래시 감추기
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
            lockStartApp = false;

            HslAppModule.HslLogProfiler.GetInstance().Log("Start App - End");
            return true;
        }

        #endregion


        #region FrameManager Event Handlers
        /// <summary>
        /// Closes the splash and removes the splash delegates from the framework. It then schedules
        /// the DrataBex service start at SystemIdle on the frame's own dispatcher, so the service
        /// starts after the first frame has gone idle.
        /// </summary>
        void FrameManager_FirstFrameLoaded(object sender, EventArgs e)
        {
            if (sender != null)
            {
                //	스플래시 감추기
                if (splash != null)
                {
                    splash.Close();
                    splash = null;
                }
                HslApp.Framework.RemoveAppSplashDelegate();

                FrameWindow sender_frame = sender as FrameWindow;
                sender_frame.GetNativeImpl().Dispatcher.BeginInvoke(new Action(delegate()
                {
                    HslApp.Instance.InitDrataBexService();
                }), DispatcherPriority.SystemIdle, null);
            }
        }

        /// <summary>
        /// ReleaseMutex throws ApplicationException when the calling thread does not own the mutex,
        /// and that is ignored. The Shutdown call then raises Exit, which runs OnApplicationExit.
        /// </summary>
        void FrameManager_AllFrameClosed(object sender, EventArgs e)
        {
            if (appMutex != null)
            {
                try
                {
                    appMutex.ReleaseMutex();
                }
                catch (ApplicationException)
                {
                }
                appMutex.Dispose();
                appMutex = null;
            }

            application.Shutdown();
        }
        #endregion

        #region Agree Usability Log

        /// <summary>
        /// Asks only when usability logging is enabled, the TFOffice option is off, and all three
        /// logging options are still empty. Accepting stores "1" in each option and declining
        /// stores "0". Either value is non-empty, so the dialog is not shown again. The splash is
        /// hidden while the dialog is open.
        /// </summary>
        private void AgreeUsabilityDataUsage(Hnc.Controls.Engine engine)
        {
            if (engine != null && engine.Framework != null)
            {
                if (engine.LogManager.IsEnableUsabilityLog() == false)
                {
                    return;
                }

                if (engine.Framework.IsOption("TFOffice")
                    || engine.Framework.GetOptionString("EnableExceptionLog") != ""
                    || engine.Framework.GetOptionString("EnableLog") != ""
                    || engine.Framework.GetOptionString("EnableLogServer") != "")
                {
                    return;
                }

                UsabilityDataDlg dlg = new UsabilityDataDlg(engine);
                HideSplash();
                if (dlg.ShowDialog() == true)
                {
                    engine.Framework.SetOptionString("EnableExceptionLog", "1", true);
                    engine.Framework.SetOptionString("EnableLog", "1", true);
                    engine.Framework.SetOptionString("EnableLogServer", "1", true);
                }
                else
                {
                    engine.Framework.SetOptionString("EnableExceptionLog", "0", true);
                    engine.Framework.SetOptionString("EnableLog", "0", true);
                    engine.Framework.SetOptionString("EnableLogServer", "0", true);
                }
                RestoreSplash();

            }

        }

        #endregion
    }
}

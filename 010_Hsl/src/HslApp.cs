namespace Hsl
{
    using HslAppModule;
    using Hnc.Controls;
    using Hnc.Controls.Manager;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Frame;
    using Hnc.Frame.Loader;
    using Hnc.Office.Controls;
    using Hnc.Office.Controls.Widgets;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;
    using Hsl.Define;
    using Hsl.HNetworkCom;
    using Hsl.Util;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Documents;
    using System.Windows.Interop;

    /// <summary>
    /// HslApp API의 중심
    /// <p> 
    /// ProState 클래스 내에서 HslApp 클래스는 HwpOffice exe에 존재하며, 다음과 같은 기능을 수행한다.<br/>
    /// 1. ProState 관련 전반적인 정보 ( AppProperty, WorkspaceProperty 등 ) 를 조회/유지한다.<br/>
    /// 2. HwpOffice 단일 exe 내 구동되는 다중 Frame instance (DocProp.cs 참고) 를 조회/유지한다.<br/>
    /// 3. HwpOffice 단일 exe 내 활용되는 HslFrameEngine 를 유지한다. <br/>
    /// </p>
    /// </summary>
    internal sealed class HslApp : IHslAppSiteCli
    {
        /// <summary>
        /// Singleton slot, filled on first read of Instance and never cleared or replaced in this
        /// class.
        /// </summary>
        private static HslApp s_Instance = null;
        /// <summary>
        /// Set to false after the first OnIdle, so the first-idle memory clear runs at most once.
        /// </summary>
        private bool firstIdle = true;      ///< 최초 Idle.
        /// <summary>
        /// Becomes true on any ClearNativeMemory call; a clear that already happened makes the
        /// first-idle clear skip.
        /// </summary>
        private bool clearMemory = false;   ///< 메모리 정리 유무 확인.
        /// <summary>
        /// Set only through SetResetEnv; while false, ResetEnv and ResetRecentFile return without
        /// doing anything.
        /// </summary>
        private bool isResetEnv = false; ///< 환경설정 초기화 유무 확인.
        /// <summary>
        /// Captured by SetResetEnv at the time of the call, so a later change to
        /// PathManager.AppName does not affect ResetEnv.
        /// </summary>
        private String resetAppName = String.Empty; /// 환경설정을 저장할 내용 이름
        private String pathRecentInfo = String.Empty; /// RecentInfo.INI 파일의 경로

        /// <summary> 현재 선택된 Frame. </summary>
        public HslFrame ActionTargetFrame = null;

        /// <summary> HslApp의 instance. </summary>
        public static HslApp Instance
        {
            get
            {
                // Created lazily on first access, which also runs the constructor's engine setup
                // and hooks the thread message filter.
                if (s_Instance == null)
                    s_Instance = new HslApp();

                return s_Instance;
            }
        }

        /// <summary>
        /// HwpOffice 관련 Proxy / Facade 정보.
        /// </summary>
        public HslAppProxy AppProxy
        {
            get
            {
                return HslAppProxy.GetInstance();
            }
        }

        #region Properties.

        /// <summary> HwpFrame frame. </summary>
        private List<HslFrame> Frames
        {
            get;
            set;
        }

        /// <summary> 현재 document 을 소유하는 Frame. </summary>
        public HslFrame Current
        {
            get
            {
                // An explicitly set ActionTargetFrame always wins over the frame manager's current
                // window. Leaving it non-null pins Current to that frame.
                if (null != this.ActionTargetFrame)
                    return this.ActionTargetFrame;

                // Returns null when the current window is not the main, presenter or web-show
                // window of any tracked frame.
                HslFrame frame = Get(FrameManager.CurrentFrame);
                return frame;
            }
        }

        /// <summary> HslApp property. </summary>
        public HslAppProperty AppProperty
        {
            get;
            set;
        }

        /// <summary> 작업영역 property. </summary>
        public HslWorkspaceProperty WorkspaceProperty
        {
            get;
            set;
        }

        /// <summary> 한/글 프레임 엔진. </summary>
        public HslFrameEngine FrameEngine
        {
            get;
            private set;
        }

        /// <summary> com conversion. </summary>
        public Unit AppUnit
        {
            get;
            private set;
        }

        /// <summary> 마지막 Frame error. </summary>
        public static HslDef.FrameErrorType LastError
        {
            get;
            set;
        }

        /// <summary> blank document 세팅. </summary>
        public bool IsDefaultNewDocument
        {
            get;
            set;
        }

        /// <summary> 네트워크 serve messager </summary>
        public HslServerMessanger HNetworkServerMessanger
        {
            get;
            private set;
        }
        /// <summary>
        /// command manager 획득
        /// </summary>
        /// <value>
        /// command manager
        /// </value>
        /// <seealso cref="CommandManager" />
        public static CommandManager CommandManager
        {
            get { return Instance.FrameEngine.CommandManager; }
        }

        /// <summary>
        /// 구성파일 읽기
        /// </summary>
        /// <value>
        /// 설정파일 로더
        /// </value>
        /// <seealso cref="UxXmlLoader" />
        public static UxXmlLoader UxXmlLoader
        {
            get { return Instance.FrameEngine.UxXmlLoader; }
        }

        /// <summary>
        /// frame 관리
        /// </summary>
        public static FrameManager FrameManager
        {
            get { return Instance.FrameEngine.FrameManager; }
        }

        /// <summary>
        /// 데이터소스 관리
        /// </summary>
        public static DataSourceManager DataSourceManager
        {
            get { return Instance.FrameEngine.DataSourceManager; }
        }

        /// <summary>
        /// 컨트롤 엔진 구성
        /// </summary>
        /// <value>
        /// 컨트롤 엔진 구성
        /// </value>
        public static Hnc.Controls.Engine ControlEngine
        {
            get { return Instance.FrameEngine.ControlEngine; }
        }

        public static HslOfficeFramework Framework
        {
            get { return Instance.FrameEngine.ControlEngine.Framework as HslOfficeFramework; }
        }

        /// <summary>
        /// 우클릭 메뉴 관리
        /// </summary>
        public static ContextMenuManager ContextMenuManager
        {
            get { return Instance.FrameEngine.ControlEngine.ContextMenuManager; }
        }

        /// <summary>
        /// 액터 관리
        /// </summary>
        public static ActorManager ActorManager
        {
            get { return Instance.FrameEngine.ControlEngine.ActorManager; }
        }

        /// <summary>
        /// 업데이트 관리
        /// </summary>
        public static UpdaterManager UpdaterManager
        {
            get { return Instance.FrameEngine.ControlEngine.UpdaterManager; }
        }

        /// <summary>
        /// 문자열 리소스 관리
        /// </summary>
        public static StringManager StringManager
        {
            get { return Instance.FrameEngine.ControlEngine.StringManager; }
        }

        /// <summary>
        /// 경로 설정 관리
        /// </summary>
        public static PathManager PathManager
        {
            get { return Instance.FrameEngine.ControlEngine.PathManager; }
        }

        /// <summary>
        /// 그림 관리
        /// </summary>
        public static ImageManager ImageManager
        {
            get { return Instance.FrameEngine.ControlEngine.ImageManager; }
        }

        /// <summary>
        /// 스킨 관리
        /// </summary>
        public static SkinManager SkinManager
        {
            get { return Instance.FrameEngine.ControlEngine.SkinManager; }
        }

        /// <summary>
        /// 파일 추천 관리
        /// </summary>
        public static OfficeRecentManager RecentManager
        {
            get { return Instance.FrameEngine.ControlEngine.RecentManager as OfficeRecentManager; }
        }

        /// <summary>
        /// 모양 관련 엔진 리소스 site
        /// </summary>
        public ShapeEngineResSite ShapeEngineResSite
        {
            get;
            set;
        }

        /// <summary>
        /// UI 엔진 리소스 site
        /// </summary>
        public UIEngineResSite UIEngineResSite
        {
            get;
            set;
        }

        /// <summary>
        /// 편집기 리소스 site
        /// </summary>
        public EditorResSite EditorResSite
        {
            get;
            set;
        }

        /// <summary>
        /// 표 리소스 site
        /// </summary>
        public TableResSite TableResSite
        {
            get;
            set;
        }

        /// <summary>
        /// 차트 리소스 site
        /// </summary>
        public ChartResSite ChartResSite
        {
            get;
            set;
        }

        /// <summary>
        /// 도식 엔진 리소스 site
        /// </summary>
        public DiagramEngineResSite DiagramEngineResSite
        {
            get;
            set;
        }

        /// <summary>
        /// 에디터 메인.
        /// </summary>
        public HslAppMain AppMain
        {
            get;
            set;
        }

        #endregion.

        #region Constructors.

        /// <summary> 
        /// 생성자
        ///  <br/> - hwp Office 구동의 시작점.
        ///  <br/> - ProState 경로 지정.
        ///  <br/> - FrameControl, MdiControl 초기화. 
        /// </summary>
        private HslApp()
        {
            // Must exist before anything can call Add, RemoveFrame or OnIdle, because those use
            // the list without a null check.
            this.Frames = new List<HslFrame>();

            // Appworkspace property. 별도로 Read 하지 않는다.
            AppProperty = new HslAppProperty();
            WorkspaceProperty = new HslWorkspaceProperty();

            // 한/글 프레임 엔진 및 com conversion.
            FrameEngine = new HslFrameEngine();
            // The value is passed to Unit.Create as is. AppUnit is fixed once here and has no
            // public setter.
            AppUnit = Unit.Create(914400);

            // The shared control engine site has to point at this engine before EditExt and the
            // comm controls start, since they are built from the same ControlEngine.
            Hsl.Controls.HslControlEngineSite.Instance.Engine = FrameEngine.ControlEngine;

            // 프레임 엔진 ExtEdit
            EditExt.Instance.Start(FrameEngine.ControlEngine, new OfficeEditExtSite(FrameEngine.ControlEngine));
            CommCtrlManager.Instance.CommCtrlCreater = new Hsl.Communicator.HslCommCtrlCreater();

            // HslApp에 message 개입.
            // WPF로 변경하며 ThreadPreprocessMessage event로 변경함.
            ComponentDispatcher.ThreadPreprocessMessage +=
                new ThreadMessageEventHandler(ComponentDispatcher_ThreadPreprocessMessage);

            // 기본 document 초기화.
            IsDefaultNewDocument = true;

            // last error init
            LastError = HslDef.FrameErrorType.No;
        }

        #endregion.

        #region Frame 생성.

        /// <summary> Frame을 생성한다. </summary>
        public HslAppModule.HslFrameProxy CreateFrame(bool isShow, bool isNewDoc)
        {
            // 새 문서를 구동할 수 있는 Frame을 생성한다.
            HslFrame frame = HslApp.Instance.Current;

            // An existing frame is reused only while it holds no document. Otherwise a new frame
            // is made, which can fail at the window limit.
            if (HslApp.Instance.Current == null || HslApp.Instance.Current.IsAttachDocument())
            {
                frame = HslApp.Instance.CreateFrame();
            }

            // Null here means CreateFrame refused. LastError tells whether the window limit was
            // the cause.
            if (frame == null)
            {
                return null;
            }

            // Init runs on both the reused frame and the newly created one.
            frame.Init();

            // When isNewDoc is false the frame is returned initialised but empty.
            if (isNewDoc == true)
            {
                frame.NewDocument(isShow, IsDefaultNewDocument);
            }

            return frame.FrameProxy;
        }

        /// <summary>
        /// 스마트태그 컨트롤 생성
        /// </summary>
        /// <returns></returns>
        public IHslSmartTagCtrlCli CreateSmartTag()
        {
            return new HslSmartTag();
        }

        /// <summary>
        /// HTML Help을 제어한다.
        /// </summary>
        /// <param name="relativeHelp"> 상대경로로 된 HTML 파일명과 anchor 정보를 가지고 있다.</param>
        public void DoHTMLHelp(String relativeHelp)
        {
            HelpUtil.DoDlgHelp(ControlEngine, relativeHelp, null, null);
        }

        #endregion

        #region Message.

        /// <summary> 메시지를 제어한다. </summary>
        public void ComponentDispatcher_ThreadPreprocessMessage(ref MSG msg, ref bool handled)
        {
            // ActiveX와 fix했다. 껴넣으면 상시키 기능은 되지않지만 native와 ime에서 문제가 한두개해결된다.
            if (!handled)
            {
                if (msg.message == 0x0100) // WM_KEYDOWN
                {
                    // Only Tab, Enter and Esc go to the native PreTranslateMessage. Any other key
                    // stays with WPF and handled is left unchanged.
                    switch ((int)msg.wParam)
                    {
                        case 0x09: // Tab
                        case 0x0D: // Enter
                        case 0x1B: // Esc
                            handled = HslApp.Instance.AppProxy.PreTranslateMessage(msg);
                            break;
                        default:
                            break;
                    }

                }
            }
        }

        #endregion.

        #region CreateInstance.

        /// <summary> CreateAppEngine 사용자 구현. </summary>
        public void CreateAppEngine()
        {
            // The resource sites must be built before CreateInstance, which receives all six of
            // them.
            this.ShapeEngineResSite = new ShapeEngineResSite(ControlEngine);
            this.UIEngineResSite = new UIEngineResSite(ControlEngine);
            this.EditorResSite = new EditorResSite(ControlEngine);
            this.TableResSite = new TableResSite(ControlEngine);
            this.ChartResSite = new ChartResSite(ControlEngine);
            this.DiagramEngineResSite = new DiagramEngineResSite(ControlEngine);

            HslAppProxy.GetInstance().CreateInstance(this.FrameEngine.ControlEngine.Framework as HncOfficeModule.IOfficeFrameworkSiteCli, this.ShapeEngineResSite, this.UIEngineResSite,
                                                            this.EditorResSite, this.TableResSite, this.ChartResSite, this.DiagramEngineResSite);

            // The site is set after CreateInstance, so the proxy already exists when it receives
            // this object.
            HslAppProxy.GetInstance().SetSite(HslApp.Instance);

            return;
        }

        /// <summary> 
        /// App engine UI layout service 를 초기화시키는 method.<p>
        /// <see cref="IHslAppSiteCli"/>
        /// </summary>
        /// <returns></returns>
        public bool InitAppEngine()
        {
            return HslAppProxy.GetInstance().InitInstance();
        }

        /// <summary> 
        /// App engine UI layout service 를 소멸시키는 method.<p>
        /// <see cref="IHslAppSiteCli"/>
        /// </summary>
        public void ExitAppEngine()
        {
            // AppMain is dropped before the proxy exits. The properties are disposed only
            // afterwards, so ExitInstance can still reach them.
            this.AppMain = null;

            HslAppProxy.GetInstance().ExitInstance();

            // The null checks make a second ExitAppEngine call harmless for the properties.
            if (null != this.AppProperty)
            {
                this.AppProperty.Dispose();
                this.AppProperty = null;
            }

            if (null != this.WorkspaceProperty)
            {
                this.WorkspaceProperty.Dispose();
                this.WorkspaceProperty = null;
            }

            // Dispose webview browser
            HncWebBrowserUtil.Shutdown();
            HncWebBrowserUtil.Close();
        }

        /// <summary>
        /// Post Init App engine.
        /// </summary>
        public bool PostInitAppEngine()
        {
            // The property site must be handed over before PostInitInstance runs.
            HslAppProxy.GetInstance().SetAppPropertySite(this.AppProperty);
            return HslAppProxy.GetInstance().PostInitInstance();
        }
        #endregion.

        #region ProcessShellCommand.

        /// <summary>
        /// 명령 줄이 처리되기 전에 전처리를 한다.
        /// </summary>
        /// <param name="commandParser">명령 줄</param>
        /// <returns>true: 나머지 명령 줄을 처리할 수 있음, 
        ///          false: 인자를 처리한 후 바로 비정상 종료함. */
        /// </returns>
        public static bool PreProcessShellCommand(HslCommandParser commandParser)
        {
            // Commands that are not listed here fall through and return true, so normal processing
            // continues.
            switch (commandParser.HslShellCommand)
            {
                case HwpOfficeShellCommand.ID_REGISTER:
                    // A test-app launch is registered as an MSI install. Otherwise the flag stays
                    // false.
                    bool isMSIInstall = false;
                    if (true == commandParser.IsTestApp)
                    {
                        isMSIInstall = true;
                    }

                    // server registration.
                    HslApp.Instance.AppProxy.RegisterServer(true, isMSIInstall);

                    // Returns false only for a register command that also carries the exit flag.
                    // The caller then stops after registration.
                    if (commandParser.IsExit)
                    {
                        return false;
                    }
                    break;

                case HwpOfficeShellCommand.ID_UNREGISTER:
                    // server unregisteration.
                    HslApp.Instance.AppProxy.RegisterServer(false, false);
                    break;

                case HwpOfficeShellCommand.ID_EMBEDDED:
                    // hwpoffice ole
                    HslApp.Instance.AppProxy.SetEmbedded(true);
                    break;

                case HwpOfficeShellCommand.ID_AUTOMATED:
                    // hwpoffice automation
                    HslApp.Instance.AppProxy.SetAutomated(true);
                    break;

                default:
                    break;
            }

            return true;
        }

        /// <summary> ProState Command Type 이 대응하는 Action 을 실행한다. </summary>
        /// <param name="commandParser"> Command line string의 분석 결과. </param>
        /// <param name="isShowLauncher"> 
        ///     true: 바탕화면에 Proxy 있는 상태로 실행되어 문서창을 보여주지 않는 경우
        /// </param>
        /// <returns></returns>
        public bool ProcessShellCommand(HslCommandParser commandParser, bool isShowLauncher)
        {
            // Stays false if every source path fails conversion, because OpenDocument is never
            // called in that case.
            bool ret = false;

            switch (commandParser.HslShellCommand)
            {
                case HwpOfficeShellCommand.ID_FILE_NEW:
                    // When the launcher is shown, no document is created and the command still
                    // counts as success.
                    if (true == isShowLauncher)
                    {
                        ret = true; // 화면에 시작 화면만 보여지도록 한다.
                    }
                    else
                    {
                        ret = HslFileManager.Instance.NewDocument(true);
                    }
                    break;

                case HwpOfficeShellCommand.ID_FILE_OPEN:
                    // An open command with no paths acts like a new-file command.
                    if (commandParser.HslSourcePaths.Count == 0)
                    {
                        if (true == isShowLauncher)
                        {
                            ret = true; // 화면에 시작 화면만 보여지도록 한다.
                        }
                        else
                        {
                            ret = HslFileManager.Instance.NewDocument(true);
                        }
                    }
                    else
                    {
                        // Only the result of the last attempted open is returned. An earlier
                        // failure is overwritten by a later success.
                        foreach (string path in commandParser.HslSourcePaths)
                        {
                            // Null means conversion failed or the user cancelled. A message has
                            // already been shown, and this path is skipped.
                            string filePath = ConvertNetfficePath(path);

                            if (!string.IsNullOrEmpty(filePath))
                            {
                                bool isShowPresenter = false;

                                // Slideshow files (.ppsx, .pps) open directly in the presenter.
                                if (HslPathUtil.IsPowerPointShowFile(filePath) || HslPathUtil.IsOldPowerPointShowFile(filePath))//.ppsx/.pps일때
                                {
                                    isShowPresenter = true;
                                }
                                ret = HslFileManager.Instance.OpenDocument(filePath, true, false, isShowPresenter, false);

                                // Hitting the window limit stops the remaining paths. LastError is
                                // cleared so the next command starts from a clean state.
                                if ((ret == false) && (LastError == HslDef.FrameErrorType.TooManyWindow))
                                {
                                    LastError = HslDef.FrameErrorType.No;
                                    break; // Too Many Window 에러가 발행하면, 반복 종료
                                }
                            }
                        }
                    }
                    break;

                case HwpOfficeShellCommand.ID_FILE_PRINT:
                case HwpOfficeShellCommand.ID_FILE_PRINT_DIRECT:
                    // Print takes only the single HslSourcePath, not the HslSourcePaths list.
                    ret = HslFileManager.Instance.PrintDocument(commandParser.HslSourcePath, commandParser.HslPrinterName,
                        (int)commandParser.PrintOption, commandParser.PrintPageCount, (int)commandParser.ColorType);
                    break;

                case HwpOfficeShellCommand.ID_REGISTER:
                case HwpOfficeShellCommand.ID_UNREGISTER:
                    // After register or unregister a new document is opened so the app shows a
                    // window.
                    ret = HslFileManager.Instance.NewDocument(true);
                    break;

                case HwpOfficeShellCommand.ID_AUTOMATED:
                    // EXE에서 OLE Object 러닝 중일 때, OLE Document 등록
                    HslApp.Instance.AppProxy.RegisterClassObjects();

                    // Under automation the document is created or opened without showing a window.
                    bool isShowViewer = false;

                    if (string.IsNullOrEmpty(commandParser.HslSourcePath))
                    {
                        ret = HslFileManager.Instance.NewDocument(isShowViewer);
                    }
                    else
                    {
                        ret = HslFileManager.Instance.OpenDocument(commandParser.HslSourcePath,
                            isShowViewer, false, false, false);
                    }

                    break;

                case HwpOfficeShellCommand.ID_EMBEDDED:
                    // The embedded document is created hidden, and DocObject is registered only
                    // after it exists.
                    ret = HslFileManager.Instance.NewDocument(false);

                    // DocObject 등록.
                    HslApp.Instance.AppProxy.RegisterDocObject();
                    break;
                // hwp show로 시작
                case HwpOfficeShellCommand.ID_PRESENTATION:
                    if (string.IsNullOrEmpty(commandParser.HslSourcePath))
                    {
                        ret = HslFileManager.Instance.NewDocument(true);
                    }
                    else
                    {
                        string filePath = ConvertNetfficePath(commandParser.HslSourcePath);

                        if (!string.IsNullOrEmpty(filePath))
                        {
                            // A slideshow command always opens in the presenter, whatever the file
                            // type.
                            ret = HslFileManager.Instance.OpenDocument(filePath, true, false, true, false);
                        }
                    }
                    break;

                case HwpOfficeShellCommand.ID_EXIT:
                    //Framemanager에서 바로 종료하지 않고 device condition window(devcon.exe창)을 먼저 종료한 후, Frame창들을 종료하게 변경
                    ActorManager.Run("Exit", null);
                    break;
                default:
                    // An unknown command returns false directly, unlike PreProcessShellCommand,
                    // which returns true.
                    return false;
            }

            return ret;
        }

        #endregion.

        #region Idle.

        /// <summary> OnIdle 사용자 구현. </summary>
        /// <returns></returns>
        public Boolean OnIdle()
        {
            // The first idle asks for a memory clear only if no clear has happened yet (see
            // ClearNativeMemory).
            if (firstIdle == true)
            {
                this.ClearNativeMemory(true);
                firstIdle = false;
            }

            // Every tracked frame gets idle processing, including hidden ones. Frames must not be
            // added or removed inside frame.OnIdle, since that would break this enumeration.
            foreach (HslFrame frame in Frames)
            {
                frame.OnIdle();
            }

            return true;
        }

        #endregion.

        #region Frame.

        /// <summary> 새로운 hwp frame을 생성한다. </summary>
        public HslFrame CreateFrame()
        {
            return this.CreateFrame(HslDef.FrameModeFlag.Normal);
        }

        /// <summary> 새로운 hwp frame을 생성한다. </summary>
        public HslFrame CreateFrame(HslDef.FrameModeFlag mode)
        {
            // Mode No returns null without touching LastError, so callers cannot tell it apart
            // from a leftover earlier error.
            if (HslDef.FrameModeFlag.No == mode)
                return null;

            // Cleared first so that a stale TooManyWindow from an earlier call is not reported.
            LastError = HslDef.FrameErrorType.No;

            // The limit is counted by FrameManager, not by the Frames list. With 30 windows open,
            // a 31st is refused after a warning.
            if (FrameManager.GetCount() >= 30)
            {
                MessageBox.Show(ControlEngine, StringManager.GetString("IDS_HNC_BASE_ERROR_TOOMANY_WINDOW"),
                    "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);

                LastError = HslDef.FrameErrorType.TooManyWindow;
                return null;
            }

            HslFrame Frame = new HslFrame();

            // The launcher is shown only for the very first frame, never for OLE or
            // NormalNoRuncher frames, and not once the user has chosen not to show it again.
            if (mode != HslDef.FrameModeFlag.Ole && mode != HslDef.FrameModeFlag.NormalNoRuncher
                && FrameManager.GetFrames().Count == 0
                && !RecentManager.GetLauncherDontShowAgain(PathManager.AppName))
            {
                Frame.IsShowLauncher = true;
            }
            Frame.CreateNewFrame();
            // Tracked only after CreateNewFrame returns. If that call throws, the frame is never
            // added.
            this.Add(Frame);
            return Frame;
        }

        /// <summary> 기존 hwp frame을 메모리에서 지운다. </summary>
        public void RemoveFrame(HslFrame frame)
        {
            // Removing a frame that is not in the list still runs the count check below.
            Frames.Remove(frame);

            // Removing the last frame shuts down the whole application.
            if (Frames.Count == 0)
            {
                HslAppMain.Global_Application.Shutdown();
            }
        }

        /// <summary> frame을 획득한다. </summary>
        public HslFrame GetFrame(HslAppModule.HslFrameProxy frameProxy)
        {
            // Matching is by proxy reference. Null is returned when no frame owns the proxy.
            foreach (HslFrame Frame in this.Frames)
            {
                if (Frame.FrameProxy == frameProxy)
                {
                    return Frame;
                }
            }

            return null;
        }

        /// <summary> frame을 획득한다. </summary>
        public HslFrame GetFrame(String filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }

            foreach (HslFrame Frame in this.Frames)
            {
                string framePath = Frame.GetDocumentPath();

                // Exact ordinal comparison: paths that differ only in case or separator style do
                // not match.
                if (filePath.Equals(framePath))
                {
                    return Frame;
                }
            }

            return null;
        }

        /// <summary> 해당 index에 frame을 획득한다. </summary>
        public HslFrame GetAt(int index)
        {
            // Throws ArgumentOutOfRangeException when index is outside 0..GetFrameCount()-1.
            return this.Frames[index];
        }

        /// <summary> frame의 개수를 확인한다. </summary>
        public int GetFrameCount()
        {
            int count = this.Frames.Count;
            return count;
        }

        /// <summary>
        /// 메모리 청소.
        /// </summary>
        public void ClearNativeMemory(bool isFirst)
        {
            // The first-idle call is skipped once any clear has run. A call with isFirst false
            // always clears.
            if (isFirst == true && clearMemory == true)
            {
                return;
            }

            clearMemory = true;
            HslAppProxy.GetInstance().ClearMemory();
        }



        /// <summary>
        /// 파일이 열려 있는지 확인후 해당 frame 포인터를 리턴한다.
        /// </summary>
        /// <param name="filePath">문서 경로</param>
        /// <returns>같은 파일이면 0, 파일이 열려 있지않으면 -1을 리턴한다.</returns>
        public int FindDocumentOpened(string filePath)
        {
            return HslAppProxy.GetInstance().FindDocumentOpened(filePath);
        }

        /// <summary>
        /// .ProState 파일을 찾아 복원한다.
        /// </summary>
        public bool RecoverAutoSave()
        {
            bool ret = HslAppProxy.GetInstance().RecoverAutoSave();
            if (true == ret)
            {
                // Assumes Current is non-null after a successful recovery. The launcher is closed
                // so the recovered document is visible.
                HslApp.Instance.Current.FrameWindow.Launcher.Close();
            }
            return ret;
        }

        #endregion.

        #region 파람 설정.

        #region 네트워크 COM

        /// <summary>
        /// network service을 초기화 한다.
        /// </summary>
        public void initHNetworkService()
        {
            // Idempotent: an existing messenger is kept.
            if (null == this.HNetworkServerMessanger)
            {
                this.HNetworkServerMessanger = new HslServerMessanger(null);
            }
        }

        /// <summary>
        ///  network service을 해체 한다.
        /// </summary>
        public void disposeHNetworkService()
        {
            if (null != this.HNetworkServerMessanger)
            {
                // The send handler is detached before the reference is dropped, so the messenger
                // can no longer call HNetHostSender.
                this.HNetworkServerMessanger.SetDrataBexSendToHostHandler(null);
                this.HNetworkServerMessanger = null;
            }
        }
        #endregion

        #region ResetEnvironment

        /// <summary>
        /// 환경설정 초기화 기능 초기화 값
        /// </summary>
        public void SetResetEnv(bool isReset)
        {
            this.isResetEnv = isReset;
            // Both values are captured now for use by ResetEnv at exit.
            this.resetAppName = PathManager.AppName; // 어플리케이션 이름 설정
            this.pathRecentInfo = ControlEngine.PathManager.RecentInfoPath;
        }

        /// <summary>
        /// 최근 사용한 문서 초기화
        /// </summary>
        public void ResetRecentFile()
        {
            if (!isResetEnv)
            {
                return;
            }
            // Clears only the "HShow" recent list, and only after SetResetEnv(true).
            ControlEngine.RecentManager.ClearRecentFileList("HShow");
        }

        /// <summary>
        /// 환경설정 초기화
        /// </summary>
        public void ResetEnv()
        {
            // 종료시에 위젯 관련된 데이터 저장, skin 세팅 등 환경 설정을 초기화 사용할수 있도록 한다.
            if (!isResetEnv)
            {
                return;
            }

            // 최근 사용한 문서도 초기화에서 제외함
            IniManager iniMan = new IniManager(pathRecentInfo, false);
            // Removes the whole section named after the app, which holds widget and skin data.
            // Recent files are cleared separately by ResetRecentFile.
            iniMan.Clear(resetAppName, null, null);/// widget group 이이전과 같이 제거 , 
            iniMan = null;
        }

        #endregion

        #region DRM

        /// <summary>
        /// DRM 모듈 등록
        /// </summary>
        public void RegisterDRMModule()
        {
            HslAppProxy.GetInstance().RegisterDRMModule();
        }

        #endregion

        /// <summary>
        /// 테마파일 섬네일 가져옴
        /// </summary>
        public IntPtr GetThemeThumbnail(String filePath)
        {
            return HslAppProxy.GetInstance().GetThemeThumbnail(filePath);
        }

        /// <summary>
        /// 사용자 테마 문서 폴더 경로 반환
        /// </summary>
        public String GetUserDesignFolderPath()
        {
            return HslAppProxy.GetInstance().GetUserDesignFolderPath();
        }
        #endregion 파람 설정.

        #region Helper.

        /// <summary> Frame을 지운다. </summary>
        private void ClearFrame()
        {
            this.Frames.Clear();
        }

        /// <summary>
        /// frameWindow 로 frame 을 찾아냄.
        /// </summary>
        /// <param name="frameWindow"></param>
        /// <returns></returns>
        private HslFrame Get(FrameWindow frameWindow)
        {
            if (null == frameWindow)
                return null;

            // A frame matches through its main window, its presenter window or its web-show
            // window, so presenter and web-show windows resolve to their owning frame.
            foreach (HslFrame Frame in Frames)
            {
                if (Frame.FrameWindow == frameWindow)
                {
                    return Frame;
                }
                else if ((null != Frame.GetPresenter()) && (Frame.GetPresenter().presenterFrame == frameWindow))
                {
                    return Frame;
                }
                else if ((null != Frame.GetWebShowType()) && (Frame.GetWebShowType().webShowTypeFrame == frameWindow))
                {
                    return Frame;
                }
            }

            return null;
        }

        /// <summary> Frame 추가. </summary>
        private void Add(HslFrame frame)
        {
            Frames.Add(frame);
        }

        /// <summary>
        /// file:// 프로토콜을 Netffice 프로토콜로 자동 변화시 실행함수.
        /// </summary>
        /// <param name="filePath"> 입력되는 파일명. </param>
        /// <returns> 출력되는 파일명. </returns>
        private string ConvertNetfficePath(string filePath)
        {
            // Null or empty input returns null, the same value as a failed conversion.
            if (string.IsNullOrEmpty(filePath))
            {
                return null;
            }

            string convertedPath = null;

            if (HslApp.Instance.AppProxy.IsNetfficeProtocol(filePath))
            {
                string stringTableKey = "";

                // Result codes are 1 = success, 2 = account mismatch, 3 = user cancelled, anything
                // else = failure. Only success returns a path.
                switch (HslApp.Instance.AppProxy.ConvertNetfficeProtocolToUrl(filePath, out convertedPath))
                {
                    case 1: // Success.
                        return convertedPath;

                    case 2://ID Matching fail
                        stringTableKey = "IDS_NETFFICE_PROTOCOL_ACCOUNT_NOT_MATCH";
                        break;

                    case 3://user cancel
                        stringTableKey = "IDS_NETFFICE_PROTOCOL_CONVERTING_USER_CANCEL";
                        break;

                    default://fail
                        stringTableKey = "IDS_NETFFICE_PROTOCOL_CONVERTING_FAIL";
                        break;
                }

                // After the warning, convertedPath is returned; callers treat null or empty as a
                // failure and skip the file.
                MessageBox.Show(ControlEngine, StringManager.GetString(stringTableKey), StringManager.GetString("IDS_TASKTITLE"),
                    MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Warning);
            }
            else
            {
                // Paths that do not use the protocol are returned unchanged.
                convertedPath = filePath;
            }

            return convertedPath;
        }
        #endregion

        #region HLink

        /// <summary> DrataBex 서비스를 구동 초기화 한다.
        /// HncOffice.exe Process 실행 후, OfficeFramework.LoadService() 수행 시 DrataBex 초기화 하는 코드로 추가됨.
        /// </summary>
        public void InitDrataBexService()
        {
            // Returns without starting anything if the engine is not there yet. The manual variant
            // has no such check.
            if (null == HslApp.Instance.FrameEngine.ControlEngine)
            {
                return;
            }

            //  Host 및 Communicator 객체의 event 등록
            HslApp.Instance.FrameEngine.SetDrataBexmunicateHandler(new HNetDataCommunicateHandler(HNetDataCommunicateHandler),
                                                                    new HNetStatusCommunicateHandler(HNetStatusCommunicateHandler));

            // Host 및 Communicator 실행
            String executeArg = String.Format("-F {0} {1} {2}", "HFK_WC", "HFK_VC", "HFK_SI");
            // Handlers are registered before the host starts, so events raised at startup reach
            // this class.
            HslApp.Instance.FrameEngine.StartHNetHostService(executeArg);

            // NetworkServerMessenger 객체 존재하도록
            if (null == HslApp.Instance.HNetworkServerMessanger)
            {
                // The messenger must exist before the send handler is attached below.
                this.initHNetworkService();
            }

            // 데이터 송신 핸들러 등록
            HslApp.Instance.HNetworkServerMessanger.SetDrataBexSendToHostHandler(new HslServerMessanger.DrataBexSendToHost(HNetHostSender));
        }

        /// <summary> DrataBex 서비스를 구동 초기화 한다.
        /// HncOffice.exe Process 실행 후, OfficeFramework.LoadService() 수행 시 DrataBex 초기화 하는 코드로 추가됨.
        /// </summary>
        public void InitDrataBexServiceManual()
        {
            //  Host 및 Communicator 객체의 event 등록
            HslApp.Instance.FrameEngine.SetDrataBexmunicateHandler(new HNetDataCommunicateHandler(HNetDataCommunicateHandler),
                                                                    new HNetStatusCommunicateHandler(HNetStatusCommunicateHandler));

            // Host 및 Communicator 실행
            String executeArg = String.Format("-F {0} {1} {2}", "HFK_WC", "HFK_VC", "HFK_SI");
            HslApp.Instance.FrameEngine.StartHNetHostServiceManual(executeArg);


            // NetworkServerMessenger 객체 존재하도록
            if (null == HslApp.Instance.HNetworkServerMessanger)
            {
                this.initHNetworkService();
            }

            // 데이터 송신 핸들러 등록
            HslApp.Instance.HNetworkServerMessanger.SetDrataBexSendToHostHandler(new HslServerMessanger.DrataBexSendToHost(HNetHostSender));
        }

        /// <summary> HncOffice.exe 종료 후, OfficeFramework.UnLoadService() 수행 시 DrataBex 정리하는 코드로 추가됨. </summary>
        public void ExitDrataBexService()
        {
            // Only the messenger is released. The host service started by the Init methods is not
            // stopped here.
            HslApp.Instance.disposeHNetworkService();   // NetworkMessenger 객체 정리
        }

        /// <summary> 
        /// 전달된 function key 와 데이터를 DrataBex Host Service 로 송신한다.
        /// </summary>
        private void HNetHostSender(String functionKey, String data)
        {
            HslApp.Instance.FrameEngine.SendToHNetHostService(functionKey, data);
        }

        /// <summary>
        /// DrataBex HOST에서 데이터 전송 이벤트가 발생 했을 때,
        /// 데이터를 전달받기 위한 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="header"></param>
        /// <param name="data"></param>
        /// <param name="savePath"></param>
        private void HNetDataCommunicateHandler(object sender, String header, String data, String savePath)
        {
            // Messages that arrive after disposeHNetworkService are dropped.
            if (null != HslApp.Instance.HNetworkServerMessanger)
            {
                HslApp.Instance.HNetworkServerMessanger.ReceiveMessage(header, data, savePath);
            }
        }

        /// <summary>
        /// DrataBex HOST에서 상태전송 이벤트가 발생 했을 때,
        /// 상태를 전달받기 위한 핸들러
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="status"></param>
        private void HNetStatusCommunicateHandler(object sender, int status, String functionKey)
        {
            if (null != HslApp.Instance.HNetworkServerMessanger)
            {
                HslApp.Instance.HNetworkServerMessanger.ReceiveStatus(status);
            }

            // Statuses 1, 2 and 5 for the voice or COM key reset the voice label. Other statuses
            // only go to the messenger.
            if (status == 1 ||
                status == 2 ||
                status == 5)
            {
                if (functionKey.Equals("HFK_VC") || functionKey.Equals("HFK_COM"))
                {
                    int nFrameCount = HslApp.Instance.GetFrameCount();
                    HslFrame frame = null;
                    Label label = null;

                    // The label is cleared on every frame first, so at most one frame ever shows
                    // the wait text.
                    for (int i = 0; i < nFrameCount; i++)
                    {
                        frame = HslApp.Instance.GetAt(i);
                        label = frame.FrameWindow.StatusBarPanel.Find("IDC_VoiceStatus", true) as Label;
                        if (null != label)
                            label.Caption = "";
                    }

                    // The wait text goes only on the current frame, and only for status 1 with
                    // HFK_VC.
                    frame = HslApp.Instance.Current;
                    label = (null != frame) ? frame.FrameWindow.StatusBarPanel.Find("IDC_VoiceStatus", true) as Label : null;
                    if ((null != label) && (status == 1) && functionKey.Equals("HFK_VC"))
                        label.Caption = string.Format("[{0}]", StringManager.GetString("IDS_VoiceControlWait"));
                }
            }
        }

        /// <summary>
        /// function key 값과 data를 입력받아
        /// DrataBex Host Service에 송신하는 함수
        /// </summary>
        /// <param name="functionKey">동작 key값 </param>
        /// <param name="data">데이터</param>
        public void SendToHNetHost(String functionKey, String data)
        {
            HslApp.Instance.FrameEngine.SendToHNetHostService(functionKey, data);
        }
        #endregion
    }
}

using PelreRoAppModule;
using Hnc.Frame;
using Microsoft.VisualBasic;
using System;
using System.Windows;

namespace PelreRo
{
    /// <summary>
    /// 프로그램의 Main을 받는 클래스입니다.
    /// </summary>
    internal sealed class PelreRoAppMain : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        /// <summary>
        /// 제품명(제품 변경시 수정 필요!)
        /// </summary>
        private const string productName = "hoffice";

        /// <summary>
        /// 버전명(제품 버전별 수정!)
        /// </summary>
        private const string versionName = "100";

        /// <summary>
        /// 프로그램명(프로그램별 수정!)
        /// </summary>
        private const string appName = "PelreRo";

        /// <summary>
        /// 하나의 프로그램이 구동중일 떄에는 다른 프로그램을 실행하지 못하고, 프로그램이 종료되있을때에만 start합니다.
        /// </summary>
        private System.Windows.Application application;

        /// <summary>
        /// 프로그램이 시작하는 위치.
        /// </summary>
        /// <param name="args">입력되는 아규먼트</param>
        [STAThread]
        public static void Main(string[] args)
        {
            PelreRoAppMain appMain = new PelreRoAppMain();
            appMain.Run(args);            
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public PelreRoAppMain() : base()
        {            
            // With single instance on, a second launch never reaches OnStartup; its arguments are
            // routed to OnStartupNextInstance in the copy already running.
            this.IsSingleInstance = true;
        }

        /// <summary>
        /// 프로그램 의존성 초기화.
        /// </summary>
        /// <returns>성공 여부</returns>
        private static bool InitDependencyLoader()
        {
            HncBaseModule.DllDependencyLoader.InitDependencyLoader();
            return HncBaseModule.DllDependencyLoader.LoadAllReservedDll();
        }

        /// <summary>
        /// 프로그램 의존성 종료
        /// </summary>
        private static void ExitDependencyLoader()
        {
            HncBaseModule.DllDependencyLoader.ExitDependencyLoader();
        }

        /// <summary>
        /// 프로그램이 시작할때 호출되는 함수.
        /// </summary>
        /// <param name="eventArgs">이벤트</param>
        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs eventArgs)
        {
            //VisualBasic의 GUI로 실행된 상태에서는 WPF의 SplashScreen을 표현할 수 없기 때문에 강제적으로 WPF쓰레드를 만들어서 메인창을 오픈하고 WPF쓰레드를 종료시킨다.
            application = new System.Windows.Application();
            // Both handlers must be attached before Run, because Run raises Startup immediately.
            application.Startup += new StartupEventHandler(application_Startup);
            application.Exit += new ExitEventHandler(application_Exit);
            

            if( InitDependencyLoader() == false)
            {
                // The loader is shut down even when loading fails, so any libraries it did load
                // are released before startup is abandoned.
                ExitDependencyLoader();
                return false;
            }

            // Blocks until the WPF application shuts down; Startup builds the frame and Exit stops
            // the frame engine, both from inside this call.
            application.Run();
            
            // Runs only after the WPF loop has ended and application_Exit has stopped the frame
            // engine, so the libraries are released after the frame is gone.
            ExitDependencyLoader();
            application.Startup -= new StartupEventHandler(application_Startup);
            application.Exit -= new ExitEventHandler(application_Exit);
            // OnStartup returns false on both paths, so the base Run never starts its own Windows
            // Forms message loop; the WPF Run above has already served the whole session.
            return false;
        }

        /// <summary>
        /// 프로그램이 이미 시작되어 있는 상태에서 다시 이미 실행된 프로그램을 시작했을때 호출되는 함수.
        /// </summary>
        /// <param name="eventArgs">이벤트</param>
        protected override void OnStartupNextInstance(Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs)
        {
            // 창 어그로끌기
            if (PelreRoApp.FrameManager != null && PelreRoApp.FrameManager.CurrentFrame != null)
            {
                // Minimizing and then restoring forces the existing frame to the front when a
                // second copy is launched; setting Normal alone does nothing if the window is
                // already Normal.
                PelreRoApp.FrameManager.CurrentFrame.WindowState = System.Windows.WindowState.Minimized;
                PelreRoApp.FrameManager.CurrentFrame.WindowState = System.Windows.WindowState.Normal;
            }
        }

        /// <summary>
        /// WPF application이 시작했을때 호출되는 함수.
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 개체</param>
        /// <param name="e">이벤트</param>
        void application_Startup(object sender, StartupEventArgs e)
        {
            //사용하는 language와 지역에 대한 Culture값. 
            string cultureName = PelreRoApp.Instance.ParentAppCultureName;

            //프로그램에 대한 기본적인 정보를 설정 주입
            PelreRoApp.Instance.FrameEngine.Init(productName, versionName, appName, null, null, cultureName);
            PelreRoApp.Instance.CreateFrame();
        }

        /// <summary>
        /// WPF application이 종료했을때 호출되는 함수
        /// </summary>
        /// <param name="sender">이벤트를 발생시킨 개체</param>
        /// <param name="e">이벤트</param>
        void application_Exit(object sender, ExitEventArgs e)
        {
            PelreRoApp.Instance.FrameEngine.Exit();
        }
    }
}

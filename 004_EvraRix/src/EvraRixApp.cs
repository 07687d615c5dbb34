using System;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Frame;
using Hnc.Office.Dlg;
using EvraRix.AppModule;

namespace EvraRix
{
    // 프로그램 전역 객체: 프레임 엔진, 메인 뷰, 네이티브 모듈 프록시
    internal sealed class EvraRixApp
    {
        private static EvraRixApp s_Instance;

        public static EvraRixApp Instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new EvraRixApp();
                return s_Instance;
            }
        }

        public FrameEngine FrameEngine { get; private set; }
        public FrameWindow FrameWindow { get; private set; }
        public EvraRixView privacyView { get; private set; }
        public PrivacyManagerProxy PrivacyManagerProxy { get; private set; }
        public ResultViewSiteCli resultViewSiteCli { get; private set; }
        private ProgressDlgSiteCli progressDlgSiteCli;

        public static Engine ControlEngine
        {
            get { return EvraRixApp.Instance.FrameEngine.ControlEngine; }
        }

        public static FrameManager FrameManager
        {
            get { return EvraRixApp.Instance.FrameEngine.FrameManager; }
        }

        public static StringManager StringManager
        {
            get { return EvraRixApp.Instance.FrameEngine.ControlEngine.StringManager; }
        }

        public static OfficeFramework Framework
        {
            get { return EvraRixApp.Instance.FrameEngine.ControlEngine.Framework as OfficeFramework; }
        }

        private EvraRixApp()
        {
            this.FrameEngine = new EvraRixFrameEngine();
        }

        // 네이티브 모듈이 검색 진행과 결과를 알릴 사이트를 넘겨 프록시를 만든다.
        public void InitNativeInstance()
        {
            this.progressDlgSiteCli = new ProgressDlgSiteCli();
            this.resultViewSiteCli = new ResultViewSiteCli();
            this.PrivacyManagerProxy = new PrivacyManagerProxy(this.progressDlgSiteCli, this.resultViewSiteCli);
        }

        public void ExitNativeInstance()
        {
            if (this.PrivacyManagerProxy == null)
                return;

            this.PrivacyManagerProxy.SearchStop();
            this.PrivacyManagerProxy = null;
        }

        public void CreateFrame()
        {
            this.FrameWindow = FrameManager.CreateFrame();
            this.privacyView = new EvraRixView(ControlEngine);
            this.FrameWindow.View = this.privacyView;
            this.FrameWindow.Content = this.privacyView.GetNativeImpl();
            this.FrameWindow.Title = StringManager.GetString("IDS_AppName");
            this.FrameWindow.Show();
        }
    }
}

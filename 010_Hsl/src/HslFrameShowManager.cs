/*
 * Holds the show related windows of one HslFrame: a presenter, a slide show preview, a web show
 * window and a show control manager. Each is built on first request and then reused, with its
 * setup rerun against the frame's FrameProxy on every create call. The constructor stores the
 * frame and creates the show control manager at once, so the frame needs a FrameProxy by then.
 * Destroy methods close, dispose and clear an instance; Dispose releases all four and drops the
 * frame, and a second call does nothing.
 */
using System;
using Hsl.ShowPreview;
using Hsl.ShowType;
using Hsl.RemoteControl;

namespace Hsl
{
    public sealed class HslFrameShowManager : IDisposable
    {
        /// <summary>
        /// The frame this manager serves; cleared on dispose, which StopPreviewShow checks before
        /// using it.
        /// </summary>
        HslFrame FrameUI { get; set; }

        private ShowPreviewView showPreview;
        public Hsl.Presenter.Presenter Presenter { get; private set; }

        public WebShowType WebShowType { get; set; }

        private HslShowControlManager ShowControlManager { get; set; }

        private bool disposed = false;

        public HslFrameShowManager(HslFrame frame)
        {
            FrameUI = frame;

            CreateShowControlManager();
        }

        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Members are released only on the disposing path; disposed is set either way, so any
        /// later call returns at once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                if (Presenter != null)
                {
                    Presenter.Dispose();
                    Presenter = null;
                }

                if (ShowControlManager != null)
                {
                    ShowControlManager.Dispose();
                    ShowControlManager = null;
                }

                if (showPreview != null)
                {
                    showPreview.Dispose();
                    showPreview = null;
                }

                DestroyWebShowType();

                FrameUI = null;
            }

            disposed = true;
        }

        #region 슬라이드프레젠테이션 관련 Preview를 생성/파괴 한다.
        /// <summary>
        /// An existing Presenter is reused, so isRTLView takes effect only when one is first built;
        /// CreatePresenter runs on every call.
        /// </summary>
        public void CreatePresentator(bool isRTLView)
        {
            if (Presenter == null)
            {
                Presenter = new Hsl.Presenter.Presenter(FrameUI, isRTLView);
            }

            Presenter.CreatePresenter(FrameUI.FrameProxy);
        }
        public void DestroyPresentator()
        {
            if (Presenter != null)
            {
                Presenter.CloseFrame();
                Presenter.Dispose();
                Presenter = null;
            }
        }
        #endregion

        #region SlideShowPreview창을 관리한다.
        /// <summary>
        /// The view object is kept between calls, while bRTL and bFixed are passed to Create each
        /// time.
        /// </summary>
        public void CreateShowPreview(bool bRTL, bool bFixed)
        {
            if (showPreview == null)
            {
                showPreview = new ShowPreviewView(FrameUI);
            }

            showPreview.Create(bRTL, bFixed);
        }
        public void DestroyShowPreview()
        {
            if (showPreview != null)
            {
                showPreview.Close();
                showPreview.Dispose();
                showPreview = null;
            }
        }
        #endregion
        /// <summary>
        /// Returns IntPtr.Zero when no presenter exists; otherwise shows it in the given bounds and
        /// returns its window handle.
        /// </summary>
        public IntPtr ShowPresenterFrame(int left, int top, int right, int bottom)
        {
            if (this.Presenter == null)
            {
                return IntPtr.Zero;
            }

            this.Presenter.Show(left, top, right, bottom);
            return this.Presenter.GetPresentWindowHandle();
        }
        #region WebShowPreview 창을 관리한다.
        /// <summary>
        /// showMode reaches the constructor only when the window is first built, yet on every call
        /// it decides whether InitCreateMovieValue runs: with mode 7 it runs after creation and
        /// before Show.
        /// </summary>
        public void CreateWebShowType(int showMode, int left, int top, int right, int bottom)
        {
            if (WebShowType == null)
            {
                WebShowType = new WebShowType(showMode, FrameUI);
            }
            WebShowType.CreateWebShowType(FrameUI.FrameProxy);
            if (showMode == 7)
            {
                WebShowType.InitCreateMovieValue();
            }
            WebShowType.Show(left, top, right, bottom);
        }

        public void DestroyWebShowType()
        {
            if (WebShowType != null)
            {
                WebShowType.CloseFrame();
                WebShowType.Dispose();
                WebShowType = null;
            }
        }

        /// <summary>
        /// The caption is ignored when no web show window exists.
        /// </summary>
        public void SetWebShowTypeCaption(string caption)
        {
            if (WebShowType != null)
            {
                WebShowType.webShowTypeFrame.Title = caption;
            }           
        }
        #endregion

        public void StopPreviewShow()
        {
            if (FrameUI == null)
            {
                return;
            }

            FrameUI.StopPreviewShow();
        }

        #region HslShowControlManager를 관리한다.
        /// <summary>
        /// Registers with the engine the action that brings the frame back from the reading view.
        /// </summary>
        public bool SetReadingViewRecoveryAction()
        {
            return FrameUI.FrameProxy.SetReadingViewRecoveryAction();
        }

        /// <summary>
        /// Called from the constructor; later calls reuse the manager and rerun its setup with the
        /// frame's proxy.
        /// </summary>
        public void CreateShowControlManager()
        {
            if (ShowControlManager == null)
            {
                ShowControlManager = new HslShowControlManager(FrameUI);
            }

            ShowControlManager.CreateShowControlManager(FrameUI.FrameProxy);
        }

        public HslShowControlManager GetShowControlManager()
        {
            return ShowControlManager;
        }
        #endregion
    }
}

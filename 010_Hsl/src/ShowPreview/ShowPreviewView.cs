/*
 * Owns the show-preview thumbnail window and the native show-preview controller behind it. Create
 * asks the frame's proxy for a native controller, registers this object as its site, then builds a
 * topmost ShowPreviewThumbnail window holding an HslShowPreviewThumbnailView and hides it. The
 * IHslShowPreviewThumbnailView members then show or hide the window, fix it, sync its page and get
 * or set its bounds in device pixels, converted to and from WPF DIPs. Dispose closes the window,
 * disposes the proxy, has the frame destroy the native preview and disposes the thumbnail view.
 */
using Hsl.View;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Hsl.ShowPreview;
using HncParameterSetModule;
using HslAppModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;

namespace Hsl.ShowPreview
{
    public sealed class ShowPreviewView : IHslShowPreviewSiteCli, IHslShowPreviewThumbnailView, IDisposable
    {
        #region 公共成员变量
        /// <summary>
        /// 演示预览控制器指针，外部不用主动置空，
        /// 原生会调用DestroyShowPreview，该析构会调用IDipose
        /// </summary>
        public HslShowPreviewProxy PreviewProxy { get; private set; }
        #endregion

        #region 内部成员变量
        private ShowPreviewThumbnail ShowPreviewThumbnailContainer { get; set; }//略缩图窗口
        private HslShowPreviewThumbnailView ThumbnailView { get; set; }//略缩图窗口内的锚点
        /// <summary>
        /// Cleared by Dispose. Create and ExecuteAction check it before use.
        /// </summary>
        private HslFrame FrameUI { get; set; }
        #endregion

        #region 构造与析构方式
        // 内部对象保证本方法中创建的对象在外面被析构，外面要调用Dispose或者 CloseEvent
        public ShowPreviewView(HslFrame frameUI)
        {
            // Only stores the frame. Nothing is created until Create is called.
            FrameUI = frameUI;
        }
        private bool disposed = false;
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Teardown order: close the window, dispose the proxy, destroy the native preview through
        /// the frame, and dispose the thumbnail view last.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                this.Close();
                if (PreviewProxy != null)
                {
                    PreviewProxy.Dispose();
                    PreviewProxy = null;
                }

                if (FrameUI != null)
                {
                    if (FrameUI.FrameProxy != null)
                    {
                        FrameUI.FrameProxy.DestroyShowPreview();
                    }
                    FrameUI = null;
                }
                if (ThumbnailView != null)
                {
                    ThumbnailView.Dispose();
                    ThumbnailView = null;
                }
            }
            disposed = true;
        }
        #endregion

        #region IHslShowPreviewThumbnailView 接口实现
        public void ShowView(bool isShow)
        {
            this.Show(isShow);
        }
        public void SetFixed(bool isFixed)
        {
            this.ShowPreviewThumbnailContainer.SetFixed(isFixed);
        }
        public void SyncPage(int pageIndex)
        {
            if (ThumbnailView != null)
            {
                ThumbnailView.ChangePage(pageIndex);
            }
        }
        public bool IsShowFrame() 
        {
            // Reports the container's IsOpen flag, which Show keeps in step, or false before the
            // window exists.
            if (ShowPreviewThumbnailContainer != null) return ShowPreviewThumbnailContainer.IsOpen;
            return false;
        }
        /// <summary>
        /// Converts the window's DIP bounds to pixels, passing true for x and width and false for y
        /// and height. Returns an empty rect when no window exists.
        /// </summary>
        public Rect GetFrameRect() 
        {
            if (ShowPreviewThumbnailContainer != null)
            {
                Rect rect = new Rect(CoordinateUtil.DipToPixel(ShowPreviewThumbnailContainer.Left, true),
                    CoordinateUtil.DipToPixel(ShowPreviewThumbnailContainer.Top, false),
                    CoordinateUtil.DipToPixel(ShowPreviewThumbnailContainer.Width, true),
                    CoordinateUtil.DipToPixel(ShowPreviewThumbnailContainer.Height, false));
                return rect;
            }
            return new Rect(0, 0, 0, 0);
        }
        /// <summary>
        /// Converts pixel arguments back to DIPs with the same axis flags. Does nothing before the
        /// window exists.
        /// </summary>
        public void SetWindowPos(int left,int top,int width,int height) 
        {
            if (ShowPreviewThumbnailContainer != null)
            {
                ShowPreviewThumbnailContainer.Left = CoordinateUtil.PixelToDip(left,true);
                ShowPreviewThumbnailContainer.Top = CoordinateUtil.PixelToDip(top,false);
                ShowPreviewThumbnailContainer.Width = CoordinateUtil.PixelToDip(width,true);
                ShowPreviewThumbnailContainer.Height = CoordinateUtil.PixelToDip(height,false);     
            }
        }
        public bool ExecuteAction(int actionID, HncParameterSet set)
        {
            if (FrameUI == null) return false;
            return FrameUI.ExecuteSetAction(actionID, set);
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// Returns without creating anything when the frame or its proxy is missing. The native
        /// part comes first because CreateUI returns early when PreviewProxy is null.
        /// </summary>
        public void Create(bool isRTL, bool bFixed)
        {
            //mp创建顺序，先创建原生的mp句柄，成功后创建D3D
            if (FrameUI == null) return;
            if (FrameUI.FrameProxy == null) return;

            //创建native
            this.CreateNative(isRTL);
            //创建UI
            this.CreateUI(bFixed);
        }
        public void Close()
        {
            if (ShowPreviewThumbnailContainer != null)
            {
                this.ShowPreviewThumbnailContainer.Close();
            }
        }
        /// <summary>
        /// Hiding is skipped while the container reports IsFixed, so a fixed window stays visible
        /// with IsOpen still true. Showing also selects the current page in the thumbnail view.
        /// </summary>
        public void Show(bool isShow)
        {
            if (ShowPreviewThumbnailContainer != null)
            {
                if (isShow)
                {
                    this.ShowPreviewThumbnailContainer.IsOpen = true;
                    this.ShowPreviewThumbnailContainer.Show();
                }
                else
                {
                    //不处理logo已经固定状态
                    if (ShowPreviewThumbnailContainer.IsFixed == false)
                    {
                        this.ShowPreviewThumbnailContainer.IsOpen = false;
                        this.ShowPreviewThumbnailContainer.Hide();
                    }
                }
            }
            if (ThumbnailView != null)
            {
                if (isShow)
                {
                    ThumbnailView.SetSelectPage();
                }
            }
        }

        /// <summary>
        /// Forwards to the proxy, so Create must have succeeded first.
        /// </summary>
        public void setUIFixedClick(bool bFixed)
        {
            this.PreviewProxy.SetUIFixedClick(bFixed);
        }
        #endregion

        #region 内部实现
        private void CreateNative(bool isRTL)
        {
            PreviewProxy = FrameUI.FrameProxy.CreateNativeShowPreview(isRTL);
            // Registers this object as the native controller's site.
            PreviewProxy.SetShowPreviewSite(this);
        }
        private void CreateUI(bool bFixed)
        {
            if (PreviewProxy == null) return;
            ShowPreviewThumbnailContainer = new ShowPreviewThumbnail(this,bFixed);
            ShowPreviewThumbnailContainer.Topmost = true;

            // The thumbnail view gets the same proxy plus the frame's marker, and receives this
            // object as its owner.
            ThumbnailView = new HslShowPreviewThumbnailView(PreviewProxy, FrameUI.GetMarker(), this);
            ShowPreviewThumbnailContainer.SetView(ThumbnailView.View);


            // The window starts hidden, unless the container already reports IsFixed.
            Show(false);
        }
        #endregion
    }
}

/*
 * Shows a slide show in its own top-level frame window, titled like the owner frame and holding a
 * WebShowTypeView for the given show mode. The constructor builds the frame and wires its events:
 * Loaded attaches the view's host, and Closed disposes the view. Show places the window from pixel
 * coordinates. It maximizes the window unless InitCreateMovieValue was called earlier, in which
 * case it sizes the window exactly around the view. The two ways of closing guard each other. A
 * user close asks the owner to run action 34501 and sets isClosing, so CloseFrame does nothing.
 * CloseFrame sets isCloseFrame, so the Closing handler skips the owner.
 */
using Hsl.View;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Hnc.Controls;
using Hnc.Controls.Views;
using HslAppModule;
using System.ComponentModel;
using HncParameterSetModule;

namespace Hsl.ShowType
{
    public sealed class WebShowType
    {
        #region field
        private WebShowTypeView view;
        private HslFrame ownerFrame;
        private int slideShowMode; //智能演示类型 
        /// <summary>
        /// Set when the user closed the window and the owner was notified; it turns a later
        /// CloseFrame into a no-op so the close is not started twice.
        /// </summary>
        private bool isClosing;
        /// <summary>
        /// Set by CloseFrame just before it closes the window, so the Closing handler knows the
        /// close came from code and does not call back into the owner.
        /// </summary>
        private bool isCloseFrame;
        /// <summary>
        /// Set only by InitCreateMovieValue; it switches Show from the maximized layout to the
        /// exact-size layout.
        /// </summary>
        private bool isCreateMovie;//制作视频模式
        private HslFrameProxy frameProxy;
       
        #endregion

        #region property
        public FrameWindow webShowTypeFrame
        {
            get;
            private set;
        }
        #endregion

        #region 构造函数

        public WebShowType(int showMode,HslFrame owner)
        {
           
            this.ownerFrame = owner;
            slideShowMode = showMode;
            webShowTypeFrame = HslApp.FrameManager.CreateFrame((FrameEventHandler)null, true, true, true);//创建界面框架
            // The view gets the same mode and owner; it keeps the owner to forward actions to it.
            webShowTypeFrame.View = this.view = new WebShowTypeView(slideShowMode, owner);
        
            webShowTypeFrame.SizeChanged += frameWindow_SizeChanged;
            webShowTypeFrame.Loaded += frameWindow_Loaded;
            webShowTypeFrame.Closed += frameWindow_Closed;
            webShowTypeFrame.Closing += frameWindow_Closing;
            // The title bar has to exist before the caption is copied into it below.
            webShowTypeFrame.TitleBar = new TitleBar(HslApp.ControlEngine,this.webShowTypeFrame);

            webShowTypeFrame.TitleBar.Caption = owner.FrameWindow.TitleBar.Caption;//与父窗口相同的标题
            webShowTypeFrame.AppTitle = owner.FrameWindow.AppTitle;
            webShowTypeFrame.MinWidth = 800;
            webShowTypeFrame.MinHeight = 600;
            webShowTypeFrame.IsSizeToContent = true;
            isClosing = false;
            isCloseFrame = false;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// The host is added only once the frame has loaded, not in the constructor.
        /// </summary>
        private void frameWindow_Loaded(FrameWindow frame)
        {
            view.AttachView();
        }

        private void frameWindow_SizeChanged(object sender, SizeChangedEventArgs e)
        {      
        }

        private void frameWindow_Closing(object sender, CancelEventArgs e)
        {
            if (isCloseFrame)
            {
                return;
            }
            // With no owner the window simply closes, and isClosing stays false.
            if (ownerFrame != null)
            {
                isClosing = true;
                ownerFrame.ExecuteAction(34501);
            }
        }

        /// <summary>
        /// Only the view is released here; webShowTypeFrame stays assigned.
        /// </summary>
        private void frameWindow_Closed(FrameWindow frame)
        {
            Dispose();
        }
        #endregion

        #region  公有方法

        public void CreateWebShowType(HslFrameProxy FrameProxy)
        {
            this.frameProxy = FrameProxy;
        }

        public void Dispose()
        {
            if (view != null)
            {
                view.Dispose();
                view = null;
            }
        }
        
        /// <summary>
        /// The arguments are pixel edges, and the window size is their difference, for example left
        /// 100 and right 1380 give 1280 pixels before conversion to device-independent units; true
        /// marks the horizontal axis, false the vertical one.
        /// </summary>
        public void Show(int left, int top, int right, int bottom)
        {
            if (!isCreateMovie)
            {
                webShowTypeFrame.Show();
                webShowTypeFrame.Left = CoordinateUtil.PixelToDip(left, true);
                webShowTypeFrame.Top = CoordinateUtil.PixelToDip(top, false);
                webShowTypeFrame.Width = CoordinateUtil.PixelToDip(right - left, true);
                webShowTypeFrame.Height = CoordinateUtil.PixelToDip(bottom - top, false);
                webShowTypeFrame.Maximize();
            }
            else//制作视频的时候稍微减小
            {
                webShowTypeFrame.Show();
                webShowTypeFrame.Left = CoordinateUtil.PixelToDip(left, true);
                webShowTypeFrame.Top = CoordinateUtil.PixelToDip(top, false);
                double width = CoordinateUtil.PixelToDip(right - left, true);
                // Height here is one pixel larger than in the normal path, for example top 0 and
                // bottom 719 give 720 pixels, while width stays right - left.
                double height = CoordinateUtil.PixelToDip(bottom - top+1, false);
                webShowTypeFrame.View.Width = width;
                webShowTypeFrame.View.Height = height;
                // The outer frame is the view size plus a system border on both sides, and for
                // height also the title bar and separator heights, so a 1280-wide view with a
                // 1-unit border gives a 1282-wide frame.
                double space = SystemParameters.BorderWidth * 2;
                webShowTypeFrame.Width = width + space;
                // Reads actual heights, so the title bar and the view must already be laid out and
                // view must not have been disposed.
                webShowTypeFrame.Height = height + webShowTypeFrame.TitleBar.Impl.ActualHeight + space + view.GetTitlebarSeparateActualHeight();
                webShowTypeFrame.Normalize();
            }
        }

        public void CloseFrame()
        {
            if (isClosing)
            {
                return;
            }
            if (webShowTypeFrame != null)
            {
                isCloseFrame = true;
                webShowTypeFrame.Close();
            }
        }

        /// <summary>
        /// Converts the frame's current bounds back to pixels, the reverse of the conversion in
        /// Show.
        /// </summary>
        public Rect GetRect()
        {
            return new Rect()
            {
                X = CoordinateUtil.DipToPixel(webShowTypeFrame.Left, true),
                Y = CoordinateUtil.DipToPixel(webShowTypeFrame.Top, false),
                Width = CoordinateUtil.DipToPixel(webShowTypeFrame.Width, true),
                Height = CoordinateUtil.DipToPixel(webShowTypeFrame.Height, false)
            };
        }

        public IntPtr GetWebShowTypeWindowHandle()
        {
            return webShowTypeFrame.GetWindowHandle(true);
        }
        /// <summary>
        /// 制作视频的时候做的特殊设置
        /// </summary>
        public void InitCreateMovieValue()
        {
            #region 外boDer
            // Replaces the 800 by 600 minimum set in the constructor; this has to run before Show
            // for the movie layout to be used.
            webShowTypeFrame.MinWidth = 640;
            webShowTypeFrame.MinHeight = 360;
            webShowTypeFrame.Topmost = true;
            webShowTypeFrame.IsResizable = false;
            #endregion
            isCreateMovie = true;
        }
        #endregion
    }
}

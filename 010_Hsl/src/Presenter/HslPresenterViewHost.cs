/*
 * Embeds a native view window in WPF through HwndHost and forwards every view operation to one
 * HslPresenterViewProxy created in the constructor. WPF calls BuildWindowCore to create the native
 * window under the given parent, and calls DestroyWindowCore when it tears that window down. A
 * size change only raises a flag; the next rendering frame invalidates the native window once and
 * clears the flag. Every forwarder checks the proxy for null, so after DestroyView or Dispose they
 * do nothing or return null, false or 100.
 */
using System;
using Hnc.Controls.Native;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

using HslAppModule;


namespace Hsl.Presenter
{
    /// <summary>
    /// Presenter模式视图宿主
    /// </summary>
    public sealed class HslPresenterViewHost : HwndHost
    {
        #region Properties
        /// <summary>
        /// 是否需要刷新视图
        /// </summary>
        private bool IsNeedUpdate { get; set; }
        // View的句柄
        private IntPtr m_HslViewHandle = IntPtr.Zero;
        #endregion Properties

        #region Constructors and Destructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public HslPresenterViewHost(HslPresenterProxy presenterProxy, int viewStyle, IHslViewScrollSiteCli viewScrollSite)
        {
            // The proxy is created here, but the native view is created only in BuildWindowCore.
            ViewProxy = new HslPresenterViewProxy(presenterProxy, viewStyle, viewScrollSite);
            this.m_ViewStyle = viewStyle;
            this.SizeChanged += this_SizeChanged;
            IsNeedUpdate = false;
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        ~HslPresenterViewHost()
        {
            // The finalizer path skips the proxy and only lets the base class release its window.
            Dispose(false);
        }

        /// <summary>
        /// 释放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed) return;
            // The native view is destroyed through the proxy first, and only then is the proxy
            // disposed and dropped.
            if (disposing && ViewProxy != null)
            {
                ViewProxy.Destroy(m_ViewStyle);
                ViewProxy.Dispose();
                ViewProxy = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }
        #endregion Constructors and Destructor

        #region Public Method
        /// <summary>
        /// 销毁本地视图
        /// </summary>
        public void DestroyView()
        {
            // Also reached from DestroyWindowCore and from the scroll view's Dispose; the null
            // check makes repeat calls do nothing.
            if (ViewProxy != null)
            {
                ViewProxy.Destroy(m_ViewStyle);
                ViewProxy.Dispose();
                ViewProxy = null;
            }
        }

        /// <summary>
        /// 取得当前页面的视图类型(Normal/Browse/Outline/Print/PrintPreview)
        /// </summary>
        public int GetViewStyle()
        {
            return m_ViewStyle;
        }

        /// <summary>
        /// 设置或者获取输入焦点
        /// </summary>
        public void SetFocus()
        {
            if (ViewProxy != null)
            {
                ViewProxy.SetFocus();
            }
        }

        /// <summary>
        /// 是否支持滚动条
        /// </summary>
        public bool IsSupportScroll(int bar)
        {
            return ViewProxy != null && ViewProxy.IsSupportScroll(bar);
        }

        /// <summary>
        /// 响应滚动条事件
        /// </summary>
        public void OnScroll(int bar, int commandType, int pos)
        {
            if (ViewProxy != null)
            {
                ViewProxy.OnScroll(bar, commandType, pos);
            }
        }
        public void ChangePage(int pageIndex)
        {
            if (ViewProxy != null)
            {
                ViewProxy.ChangePage(pageIndex);
            }
        }
        public bool IsNullPage()
        {
            return ViewProxy != null && ViewProxy.IsNullPage();
        }
        public bool IsTransitionDelay()
        {
            return ViewProxy != null && ViewProxy.IsTransitionDelay();
        }
        public string GetTimerTitle()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetTimerTitle();
            }
            return null;
        }
        public string GetCurrentTimeString()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetCurrentTimeString();
            }
            return null;
        }
        public string GetTransitionTimeString()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetTransitionTimeString();
            }
            return null;
        }

        public string GetPresentationTimeString()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetPresentationTimeString();
            }
            return null;
        }
        public string GetPresentationSlide()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetPresentationSlide();
            }
            return null;
        }
        public string GetTotalPageCount()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetTotalPageCount();
            }
            return null;
        }

        public void SetZoomIn()
        {
            if (ViewProxy != null)
            {
                ViewProxy.SetZoomIn();
            }
        }

        public void SetZoomOut()
        {
            if (ViewProxy != null)
            {
                ViewProxy.SetZoomOut();
            }
        }

        public void SetZoomValue(int zoom)
        {
            if (ViewProxy != null)
            {
                ViewProxy.SetZoomValue(zoom);
            }
        }

        public int GetZoomValue()
        {
            if (ViewProxy != null)
            {
                return ViewProxy.GetZoomValue();
            }
            // Without a proxy, the zoom reads as 100.
            return 100;
        }

        #endregion Public Method

        #region Helper

        /// <summary>
        /// new WindowHost对象成功后,自动回调该方法。初始化本地HSL窗口
        /// refer HwndHost.BuildWindow()方法实现
        /// </summary>
        protected override HandleRef BuildWindowCore(HandleRef hwndParent)
        {
            // Creates the view as a child of hwndParent at position 0,0, and its handle becomes
            // the hosted window; ViewProxy must still exist at this point.
            m_HslViewHandle = ViewProxy.InitNativeView(m_ViewStyle, hwndParent.Handle, 0, 0);
            // Rendering is subscribed only once a window exists, and it is removed again in
            // DestroyWindowCore.
            CompositionTarget.Rendering += CompositionTarget_Rendering;
            return new HandleRef(this, m_HslViewHandle);
        }

        private void this_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            IsNeedUpdate = true;
        }

        private void CompositionTarget_Rendering(object sender, EventArgs e)
        {
            // Repaints only when there is a handle and a pending size change. InvalidateRect with
            // a null rectangle and false invalidates the whole client area without erasing the
            // background.
            if ((m_HslViewHandle != IntPtr.Zero) && IsNeedUpdate)
            {
                NativeMethods.InvalidateRect(m_HslViewHandle, IntPtr.Zero, false);
                IsNeedUpdate = false;
            }
        }

        /// <summary>
        /// HwndHost销毁前会回调该方法.
        /// 告诉本地视图应该销毁了
        /// </summary> 
        protected override void DestroyWindowCore(HandleRef hwnd)
        {
            // Both handlers are removed before the view is destroyed, so no later frame or resize
            // reaches a destroyed view.
            this.SizeChanged -= this_SizeChanged;
            CompositionTarget.Rendering -= CompositionTarget_Rendering;
            DestroyView();
        }
        #endregion Helper

        #region Fields
        private HslPresenterViewProxy ViewProxy;
        private int m_ViewStyle;
        private bool disposed;
        #endregion Fields
    }

}

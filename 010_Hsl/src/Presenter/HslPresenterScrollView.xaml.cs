/*
 * Hosts a native presenter view in a grid next to a vertical and a horizontal WPF scrollbar, and
 * acts as the scroll site the view calls back into. The constructor builds one
 * HslPresenterViewHost, places it in ViewPane and sets each bar's starting visibility. The view
 * pushes content and page sizes through SetScrollSize or ResetScrollSize, and pushes positions
 * through SetScrollPos, which caches them. User scrolling flows the other way, through the two
 * scroll handlers into the host's OnScroll. Most queries and toggles first ask the host whether it
 * supports the bar, so the limit, minimum, page and track getters return 0 when there is no host.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

using HslAppModule;
using Hnc.Controls;

namespace Hsl.Presenter
{
    /// <summary>
    /// HslPresenterScrollView.xaml 的交互逻辑
    /// </summary>
    public partial class HslPresenterScrollView : Grid, IHslViewScrollSiteCli, IDisposable
    {
        #region public properties
        /// <summary>
        /// Returns the single host created in the constructor; it is null after Dispose.
        /// </summary>
        public HslPresenterViewHost ViewHost
        {
            get
            {
                return this.m_ViewHost;
            }
        }
        #endregion public properties

        #region constructor and destructor
        /// <summary>
        /// 构造函数
        /// </summary>
        public HslPresenterScrollView(HslPresenterProxy presenterProxy, int viewStyle, bool isVisibleVerticalScrollbar, bool isVisibleHorizontalScrollbar)
        {
            // Runs first so that ViewPane, both scrollbars and the ScrollView grid exist before
            // any line below touches them.
            InitializeComponent();
            // Stored before CreateViewHost because the host is built with this proxy.
            m_PresenterProxy = presenterProxy;
            ViewPane.Children.Add(CreateViewHost(viewStyle));
            // Starting visibility comes from the caller's flags; SetScrollSize later overrides it
            // for any bar the view supports.
            this.InitScrollbar(isVisibleVerticalScrollbar, isVisibleHorizontalScrollbar);
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call does nothing, because the private overload returns once
            // disposed is set.
            Dispose(true);
        }

        /// <summary>
        /// 释放
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed) return;
            if (disposing)
            {
                // The host is removed from the visual tree before it is disposed.
                ViewPane.Children.Clear();
                if (m_ViewHost != null)
                {
                    // When the host has no window handle, DestroyView destroys the native view and
                    // releases the view proxy before the host itself is disposed.
                    if (m_ViewHost.Handle == IntPtr.Zero)
                    {
                        m_ViewHost.DestroyView();
                    }
                    m_ViewHost.Dispose();
                    m_ViewHost = null;
                }
                // The presenter proxy is only dereferenced here, not disposed.
                m_PresenterProxy = null;
            }
            disposed = true;
        }
        #endregion constructor and destructor

        #region public method
        /// <summary>
        /// 设置或者获取输入焦点
        /// </summary>
        public void SetFocus()
        {
            // Does nothing when there is no host, for example after Dispose.
            if (m_ViewHost != null)
            {
                m_ViewHost.SetFocus();
            }
        }

        /// <summary>
        /// 通知滚动条UI更新内部数据
        /// </summary>
        /// <param name="totalX">水平方向总数据量</param>
        /// <param name="totalY">竖直方向总数据量</param>
        /// <param name="pageX">水平方向一个视口中的数据量</param>
        /// <param name="pageY">竖直方向一个视口中的数据量</param>
        public void SetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
            // Returns early only when each bar's Maximum equals the given total and each
            // ViewportSize equals the given page.
            if ((VerticalScrollBar.Maximum == totalY) &&
                (VerticalScrollBar.ViewportSize == pageY) &&
                (HorizontalScrollBar.Maximum == totalX) &&
                (HorizontalScrollBar.ViewportSize == pageX))
            {
                return;
            }

            // LargeChange is one page, so a click on the track moves the view by one viewport.
            HorizontalScrollBar.LargeChange = pageX;
            VerticalScrollBar.LargeChange = pageY;
            VerticalScrollBar.ViewportSize = pageY;
            // Maximum is the highest value the start of the viewport can take, hence total minus
            // page. For example, totalY 1000 with pageY 200 gives 800, so at the last value items
            // 800 to 1000 are shown. A total smaller than the page gives 0, and the bar cannot
            // move.
            if (totalY >= pageY)
            {
                VerticalScrollBar.Maximum = totalY - pageY;
            }
            else
            {
                VerticalScrollBar.Maximum = 0;
            }
            HorizontalScrollBar.ViewportSize = pageX;
            if (totalX >= pageX)
            {
                HorizontalScrollBar.Maximum = totalX - pageX;
            }
            else
            {
                HorizontalScrollBar.Maximum = 0;
            }

            // The thresholds are two units above the page. With pageX 200, a totalX of 202 leaves
            // the horizontal bar disabled and hidden, while 203 enables and shows it. Bars the
            // host does not support keep their current state.
            int hmin = pageX + 2;
            int vmin = pageY + 2;
            if (this.IsSupportScroll((int)ScrollBarType.Horizontal))
            {
                this.EnableScrollbar((int)ScrollBarType.Horizontal, (totalX <= hmin) ? false : true);
            }
            if (this.IsSupportScroll((int)ScrollBarType.Vertical))
            {
                this.EnableScrollbar((int)ScrollBarType.Vertical, (totalY <= vmin) ? false : true);
            }

            // Visibility uses the same threshold as enabling, so a supported bar is shown exactly
            // when it is enabled.
            if (this.IsSupportScroll((int)ScrollBarType.Horizontal))
            {
                this.VisibleScrollbar((int)ScrollBarType.Horizontal, (totalX <= hmin) ? false : true);
            }
            if (this.IsSupportScroll((int)ScrollBarType.Vertical))
            {
                this.VisibleScrollbar((int)ScrollBarType.Vertical, (totalY <= vmin) ? false : true);
            }
        }

        /// <summary>
        /// 重置滚动条的大小范围
        /// </summary>
        /// <param name="totalX">水平方向总数据量</param>
        /// <param name="totalY">竖直方向总数据量</param>
        /// <param name="pageX">水平方向一个视口中的数据量</param>
        /// <param name="pageY">竖直方向一个视口中的数据量</param>
        public void ResetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
            // Ignores the call only when both page sizes are zero; if just one is zero, both bars
            // are still updated.
            if ((pageX == 0) && (pageY == 0))
            {
                return;
            }
            // Uses the same maximum rule as SetScrollSize, but leaves LargeChange unchanged.
            VerticalScrollBar.ViewportSize = pageY;
            if (totalY >= pageY)
            {
                VerticalScrollBar.Maximum = totalY - pageY;
            }
            else
            {
                VerticalScrollBar.Maximum = 0;
            }
            HorizontalScrollBar.ViewportSize = pageX;
            if (totalX >= pageX)
            {
                HorizontalScrollBar.Maximum = totalX - pageX;
            }
            else
            {
                HorizontalScrollBar.Maximum = 0;
            }

            // Unlike SetScrollSize, only IsEnabled changes here, and the threshold is the page
            // itself. With pageX 200, a totalX of 200 disables the bar and 201 enables it.
            // Visibility stays as it was.
            if (this.IsSupportScroll((int)ScrollBarType.Horizontal))
            {
                this.EnableScrollbar((int)ScrollBarType.Horizontal, (totalX <= pageX) ? false : true);
            }
            if (this.IsSupportScroll((int)ScrollBarType.Vertical))
            {
                this.EnableScrollbar((int)ScrollBarType.Vertical, (totalY <= pageY) ? false : true);
            }
        }

        /// <summary>
        /// 重置滚动条的位置
        /// </summary>
        public void ResetScrollPos()
        {
        }

        /// <summary>
        /// 重置滚动条的位置
        /// </summary>
        /// <param name="index">滚动条下标</param>
        public void ResetScrollPos(int index)
        {
        }

        /// <summary>
        /// 取得滚动条最大位置
        /// </summary>
        /// <param name="bar">滚动条下标</param>
        /// <returns>最大滚动范围</returns>
        public int GetScrollLimit(int bar)
        {
            // Returns the stored Maximum, which is the last total minus page. Returns 0 when the
            // host does not support the bar or the index matches neither bar.
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case (int)ScrollBarType.Vertical:
                        {
                            return (int)(VerticalScrollBar.Maximum);
                        }
                    case (int)ScrollBarType.Horizontal:
                        {
                            return (int)(HorizontalScrollBar.Maximum);
                        }
                }
            }
            return 0;
        }

        /// <summary>
        /// 取得滚动条最小位置
        /// </summary>
        /// <param name="bar">滚动条下标</param>
        /// <returns>最小滚动范围</returns>
        public int GetScrollMin(int bar)
        {
            // Reads the bar's Minimum; returns 0 for an unsupported or unknown bar.
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case (int)ScrollBarType.Vertical:
                        {
                            return (int)(VerticalScrollBar.Minimum);
                        }
                    case (int)ScrollBarType.Horizontal:
                        {
                            return (int)(HorizontalScrollBar.Minimum);
                        }
                }
            }
            return 0;
        }

        /// <summary>
        /// 取得滚动条一页大小
        /// </summary>
        /// <param name="bar">滚动条下标</param>
        /// <returns>滚动条一页大小</returns>
        public int GetViewportSize(int bar)
        {
            // Returns the page size last given to SetScrollSize or ResetScrollSize, truncated to
            // int.
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case (int)ScrollBarType.Vertical:
                        {
                            return (int)(VerticalScrollBar.ViewportSize);
                        }
                    case (int)ScrollBarType.Horizontal:
                        {
                            return (int)(HorizontalScrollBar.ViewportSize);
                        }
                }
            }
            return 0;
        }

        /// <summary>
        /// 判断滚动条是否使能
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>是否使能</returns>
        public bool IsEnableScrollbar(int bar)
        {
            // Reads the bars directly without asking the host about support; an unknown index
            // gives false.
            switch (bar)
            {
                case (int)ScrollBarType.Vertical:
                    return VerticalScrollBar.IsEnabled;
                case (int)ScrollBarType.Horizontal:
                    return HorizontalScrollBar.IsEnabled;
            }
            return false;
        }

        /// <summary>
        /// 设置滚动条当前可见范围头的位置
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <param name="pos">位置</param>
        public void SetScrollPos(int bar, int pos)
        {
            // The bar coerces Value into its Minimum..Maximum range, and it is the coerced value
            // that gets cached. For example, with Maximum 800, a pos of 900 caches 800. The scroll
            // handlers snap back to this cache, and GetScrollPos returns it.
            switch (bar)
            {
                case (int)ScrollBarType.Vertical:
                    {
                        VerticalScrollBar.Value = pos;
                        m_VerticalScrollBarPos = VerticalScrollBar.Value;
                        break;
                    }
                case (int)ScrollBarType.Horizontal:
                    {
                        HorizontalScrollBar.Value = pos;
                        m_HorizontalScrollBarPos = HorizontalScrollBar.Value;
                        break;
                    }
            }
        }

        /// <summary>
        /// 得到滚动条当前可见范围头的位置
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条当前位置</returns>
        public int GetScrollPos(int bar)
        {
            // Returns the position cached by SetScrollPos, not the bar's live Value, so dragging
            // the thumb does not change the result until the view sets a new position.
            switch (bar)
            {
                case (int)ScrollBarType.Vertical:
                    return (int)m_VerticalScrollBarPos;
                case (int)ScrollBarType.Horizontal:
                    return (int)m_HorizontalScrollBarPos;
            }
            return 0;
        }

        /// <summary>
        /// 判断滚动条是否可见
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>是否可见</returns>
        public bool IsVisibleScrollbar(int bar)
        {
            // IsVisible is false when the bar is collapsed, and also while this control itself is
            // not shown.
            switch (bar)
            {
                case (int)ScrollBarType.Vertical:
                    return VerticalScrollBar.IsVisible;
                case (int)ScrollBarType.Horizontal:
                    return HorizontalScrollBar.IsVisible;
            }
            return false;
        }

        /// <summary>
        /// 取得滚动条的宽高
        /// </summary>
        /// <param name="bar">垂直或水平滚动条</param>
        /// <returns>滚动条宽高</returns>
        public System.Windows.Size GetScrollSize(int bar)
        {
            // Both sizes stay 0 for an unknown index; ActualWidth and ActualHeight are also 0
            // until the bars have been laid out.
            Size srcSize = new Size();

            switch (bar)
            {
                case (int)ScrollBarType.Vertical:
                    {
                        srcSize.Width = VerticalScrollBar.ActualWidth;
                        srcSize.Height = VerticalScrollBar.ActualHeight;
                        break;
                    }
                case (int)ScrollBarType.Horizontal:
                    {
                        srcSize.Width = HorizontalScrollBar.ActualWidth;
                        srcSize.Height = HorizontalScrollBar.ActualHeight;
                        break;
                    }
            }
            return srcSize;
        }

        /// <summary>
        /// 判断滚动条能否自动隐藏
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条能否自动隐藏</returns>
        public bool IsAlwaysShowScrollBar(int bar)
        {
            // Returns true for both bars and false for any other index.
            switch (bar)
            {
                case (int)ScrollBarType.Vertical:
                    return true;
                case (int)ScrollBarType.Horizontal:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// 取得拖动条的位置
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>拖动条位置</returns>
        public int GetTrackPos(int bar)
        {
            // Takes the Track's Value and converts it with DipToPixel, passing true for the
            // vertical bar and false for the horizontal one; returns 0 when the bar is
            // unsupported.
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case (int)ScrollBarType.Vertical:
                        return (int)CoordinateUtil.DipToPixel(VerticalScrollBar.Track.Value, true);
                    case (int)ScrollBarType.Horizontal:
                        return (int)CoordinateUtil.DipToPixel(HorizontalScrollBar.Track.Value, false);
                }
            }
            return 0;
        }
        #endregion public method

        #region private event handler
        /// <summary>
        /// 垂直滚动条滚动事件响应处理
        /// </summary>
        /// <param name="sender">输入对象</param>
        /// <param name="args">信息对象</param>
        private void VerticalScrollBar_ValueChanged(object sender,RoutedEventArgs args)
        {
            // Only ScrollEventArgs carry the event type and new value, so any other args are
            // ignored.
            ScrollEventArgs scrollargs = args as ScrollEventArgs;
            if (scrollargs == null) return;

            // Except while the thumb is being dragged, and for view style 3 even then, the bar is
            // put back to the cached position. It moves for real only once the view answers with
            // SetScrollPos. In other styles, the thumb follows the mouse during a drag.
            if (scrollargs.ScrollEventType != ScrollEventType.ThumbTrack
                || m_ViewHost.GetViewStyle() == 3)
            {
                VerticalScrollBar.Value = m_VerticalScrollBarPos;
            }
            if (m_ViewHost != null)
            {
                // The requested NewValue is still passed on, with the WPF event type mapped to the
                // view's command code.
                int cmd = ConvertScrollCommandType(scrollargs.ScrollEventType);
                int pos = (int)scrollargs.NewValue;
                m_ViewHost.OnScroll((int)ScrollBarType.Vertical, cmd, pos);
            }
        }

        /// <summary>
        /// 水平滚动条滚动事件响应处理
        /// </summary>
        /// <param name="sender">输入对象</param>
        /// <param name="args">消息对象</param>
        private void HorizontalScrollBar_ValueChanged(object sender, RoutedEventArgs args)
        {
            ScrollEventArgs scrollargs = args as ScrollEventArgs;
            if (scrollargs == null) return;

            // Same as the vertical handler, except that view style 3 does not stop live thumb
            // dragging on this bar.
            if (scrollargs.ScrollEventType != ScrollEventType.ThumbTrack)
            {
                HorizontalScrollBar.Value = m_HorizontalScrollBarPos;
            }
            if (m_ViewHost != null)
            {
                int cmd = ConvertScrollCommandType(scrollargs.ScrollEventType);
                int pos = (int)scrollargs.NewValue;
                m_ViewHost.OnScroll((int)ScrollBarType.Horizontal, cmd, pos);
            }
        }
        #endregion private event handler
     
        #region private method
        /// <summary>
        /// 创建隶属于View的宿主
        /// </summary>
        /// <param name="viewStyle">视图类型</param>
        private System.Windows.FrameworkElement CreateViewHost(int viewStyle)
        {
            // Only the first call creates a host; later calls return the existing one.
            if (m_ViewHost == null)
            {
                // Styles 2 and 3 receive this control as their scroll site so the view can drive
                // the bars. Every other style receives null.
                if (viewStyle == 2)
                {
                    m_ViewHost = new HslPresenterViewHost(m_PresenterProxy, viewStyle, this);
                }
                else if (viewStyle == 3)
                {
                    m_ViewHost = new HslPresenterViewHost(m_PresenterProxy, viewStyle, this);
                }
                else 
                {
                    m_ViewHost = new HslPresenterViewHost(m_PresenterProxy, viewStyle, null);
                }
            }
            return m_ViewHost;
        }

        /// <summary>
        /// 是否支持滚动条
        /// </summary>
        /// <param name="bar">滚动条下表</param>
        /// <return>是否支持滚动条</return>
        private bool IsSupportScroll(int bar)
        {
            // Returns false when there is no host, which turns the scroll toggles above into
            // no-ops after Dispose.
            return ((m_ViewHost != null) && (m_ViewHost.IsSupportScroll(bar)));
        }

        /// <summary>
        /// 初始化滚动条
        /// </summary>
        /// <param name="isVertical">是否显示垂直滚动条</param>
        /// <param name="isHorizontal">是否显示水平滚动条</param>
        private void InitScrollbar(bool isVertical, bool isHorizontal)
        {
            VisibleScrollbar((int)ScrollBarType.Vertical, isVertical);
            VisibleScrollbar((int)ScrollBarType.Horizontal, isHorizontal);
        }

        /// <summary>
        /// 设置滚动条是否使能
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <param name="isEnable">是否使能</param>
        private void EnableScrollbar(int bar,bool isEnable)
        {
            // An unknown index is ignored.
            switch (bar)
            {
                case (int)ScrollBarType.Horizontal:
                    {
                        this.HorizontalScrollBar.IsEnabled = isEnable;
                        break;
                    }
                case (int)ScrollBarType.Vertical:
                    {
                        this.VerticalScrollBar.IsEnabled = isEnable;
                        break;
                    }
            }
        }

        /// <summary>
        /// 设置滚动条是否可见
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <param name="isVisible">是否可见</param>
        private void VisibleScrollbar(int bar, bool isVisible)
        {
            switch (bar)
            {
                case (int)ScrollBarType.Horizontal:
                    {
                        if (isVisible)
                        {
                            // Both branches use Auto sizing, so the row takes its height from the
                            // bar; collapsing the bar is what lets the row shrink to zero.
                            double actualHeight = HorizontalScrollBar.ActualHeight;
                            ScrollView.RowDefinitions[1].Height = new GridLength(actualHeight, GridUnitType.Auto);
                            HorizontalScrollBar.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            ScrollView.RowDefinitions[1].Height = new GridLength(0, GridUnitType.Auto);
                            HorizontalScrollBar.Visibility = Visibility.Collapsed;
                        }
                        break;
                    }
                case (int)ScrollBarType.Vertical:
                    {
                        if (isVisible)
                        {
                            // VerticalScrollPane is shown and collapsed together with the vertical
                            // bar and column 1.
                            double actualWidth = VerticalScrollBar.ActualWidth;
                            ScrollView.ColumnDefinitions[1].Width = new GridLength(actualWidth, GridUnitType.Auto);
                            VerticalScrollPane.Visibility = Visibility.Visible;
                            VerticalScrollBar.Visibility = Visibility.Visible;
                        }
                        else
                        {
                            ScrollView.ColumnDefinitions[1].Width = new GridLength(0, GridUnitType.Auto);
                            VerticalScrollPane.Visibility = Visibility.Collapsed;
                            VerticalScrollBar.Visibility = Visibility.Collapsed;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 转换拉动滚动条的类型
        /// </summary>
        /// <param name="eventType">XAML类型</param>
        /// <returns>int类型</returns>
        private int ConvertScrollCommandType(ScrollEventType eventType)
        {
            // Last has no case here. Like any other unmapped value it returns -1, and that -1 is
            // still passed to the view's OnScroll.
            switch (eventType)
            {
                case ScrollEventType.EndScroll:
                    return (int)ScrollCommandType.EndScroll;
                case ScrollEventType.First:
                    return (int)ScrollCommandType.First;
                case ScrollEventType.LargeDecrement:
                    return (int)ScrollCommandType.LargeDecrement;
                case ScrollEventType.LargeIncrement:
                    return (int)ScrollCommandType.LargeIncrement;
                case ScrollEventType.SmallDecrement:
                    return (int)ScrollCommandType.SmallDecrement;
                case ScrollEventType.SmallIncrement:
                    return (int)ScrollCommandType.SmallIncrement;
                case ScrollEventType.ThumbPosition:
                    return (int)ScrollCommandType.ThumbPosition;
                case ScrollEventType.ThumbTrack:
                    return (int)ScrollCommandType.ThumbTrack;
            }
            return -1;
        }
        #endregion private method

        #region private fields
        private HslPresenterProxy m_PresenterProxy;
        private HslPresenterViewHost m_ViewHost;
        /// <summary>
        /// Last position set through SetScrollPos after the bar's range coercion; the scroll
        /// handlers restore the bar to it.
        /// </summary>
        private double m_VerticalScrollBarPos;
        private double m_HorizontalScrollBarPos;
        /// <summary>
        /// Set once Dispose has run, so later Dispose calls return at once.
        /// </summary>
        private bool disposed;
        #endregion private fields
    }
}

/*
 * Hosts a document view (an HslViewHost placed in ViewPane) inside a Grid together with a vertical
 * and a horizontal scroll bar, page-up/page-down buttons, optional rulers and a smart tag popup.
 * The view host is registered as this object's scroll client. It pushes extents in through
 * SetScrollSize, ResetScrollSize and SetScrollPos, and gets scroll bar events back as command
 * codes through OnScroll. During drags and splitter resizes, a bitmap of the view taken from the
 * view host is shown in ViewPaneCache instead of the live view. ArrangeOverride scales and shifts
 * that bitmap using the zoom and offset that OnEnterSizeMove recorded. Scroll positions are cached
 * in fields that only SetScrollPos writes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using System.Windows.Input;
using Hnc.Util;
using HslAppModule;
using Hsl.View;
using Hnc.Controls;

using Hnc.Controls.Views;
using Hsl.Ruler;




namespace Hsl.Layout
{
    public partial class HslScrollView : Grid, IHslViewScrollSiteCli, IHslSmartTagView, IDisposable
    {
        /// <summary>
        /// Used by the page buttons to look up the HslFrame; Dispose sets it to null, after which
        /// the button handlers return without doing anything.
        /// </summary>
        private HslFrameProxy FrameProxy;
        /// <summary>
        /// Created once by CreateViewHost and disposed and set to null by Dispose; that is why most
        /// forwarding methods test it for null.
        /// </summary>
        private HslViewHost m_ViewHost;

        /// <summary>
        /// Positions last set through SetScrollPos. GetScrollPos returns these rather than the
        /// bars' Value, and the value-changed handlers snap the bars back to them, so a bar only
        /// settles where SetScrollPos puts it.
        /// </summary>
        private double m_VerticalScrollBarPos = 0;
        private double m_HorizontalScrollBarPos = 0;

        /// <summary>
        /// Margin passed to GetWindowImage whenever a bitmap of the view is taken for
        /// ViewPaneCache.
        /// </summary>
        private Thickness margin;

        /// <summary>
        /// Zoom mode, zoom and offset captured by OnEnterSizeMove; offsetStart is stored already
        /// multiplied by zoomStart, so ArrangeOverride can compare it with an offset scaled the
        /// same way.
        /// </summary>
        private int zoomMode = 0;
        private Point offsetStart = new Point();
        private double zoomStart = 1.0;

        /// <summary>
        /// True only between ResizingStarted and ResizingCompleted; ArrangeOverride repositions
        /// ViewPaneCache only while it is set.
        /// </summary>
        private bool isStartDragSplitter = false;

        /// <summary>
        /// Rulers keyed by their HSL_RULERTYPE constant. They are built lazily by InitRulers on the
        /// first VisibleRuler(true), kept until Dispose, and looked up by key in Show and
        /// InitRulers.
        /// </summary>
        private Dictionary<int, IHslRuler> m_Rulers = null;
        private HslRulerUpdate rulerUpdate = null;

        /// <summary>
        /// Fixed by the constructor; when false, VisibleRuler and InitRulers return at once and the
        /// view host never receives a ruler updater.
        /// </summary>
        private bool isSupportRuler = false;
        /// <summary>
        /// Last value passed to VisibleRuler; Show uses it to decide whether to offset the smart
        /// tag anchor by the center ruler's size.
        /// </summary>
        private bool isVisibleRuler = false;



        /// <summary>
        /// Loaded lazily by Show, which picks its kind from the text and image flags current at
        /// load time. Hide drops the reference, so the next Show loads it again with the latest
        /// SetSmartTagData flags.
        /// </summary>
        private Hnc.Controls.Views.SmartTag smartTag = null;
        /// <summary>
        /// Last nonzero desired width and height the smart tag reported; Show falls back to them
        /// when the current desired size is zero.
        /// </summary>
        private double m_SmartTagDefaultWidth = 0;
        private double m_SmartTagDefaultHeight = 0;
        /// <summary>
        /// Set by Show and cleared by Hide; Update re-runs Show only while this is true.
        /// </summary>
        private bool m_IsSmartTagOpen = false;
        private bool m_IsSmartTagForText = false;
        private bool m_IsSmartTagForImage = false;
        /// <summary>
        /// Stored by SetSmartTagData and handed back by GetPasteOption; nothing else here reads it.
        /// </summary>
        private int m_PasteOption = 1;

        /// <summary>
        /// Makes a second Dispose call return without doing anything.
        /// </summary>
        private bool disposed = false;

        public HslViewHost ViewHost
        {
            get
            {
                return m_ViewHost;
            }
        }

        public bool IsFocused
        {
            get
            {
                // Reports false once Dispose has released the view host.
                if (m_ViewHost == null) return false;

                return m_ViewHost.IsFocused;
            }
        }

        public HslRulerUpdate RulerUpdate
        {
            get
            {
                // Created on first access, so the getter never returns null. The constructor and
                // InitRulers share this one instance; after Dispose nulls it, a later access
                // creates a new one.
                if (rulerUpdate == null)
                {
                    rulerUpdate = new HslRulerUpdate();
                }
                return rulerUpdate;
            }
        }


        public HslScrollView(HslFrameProxy frame, int viewStyle, Visibility visibilityVerticalScrollbar, Visibility visibilityHorizontalScrollbar, Thickness margin, bool isSupportRuler)
        {
            // Order matters here. The view host must exist before InitScrollbar, because
            // VisibleScrollbar reads its ViewStyle to decide on the page buttons. SetViewScroll
            // then registers this object as the host's scroll site.
            ProfileUtil.Begin("HslScrollView 생성자");
            InitializeComponent();

            this.FrameProxy = frame;
            this.margin = margin;
            this.isSupportRuler = isSupportRuler;

            // CreateViewHost also assigns m_ViewHost, which every following step relies on.
            ViewPane.Children.Add(CreateViewHost(frame, viewStyle));

            InitScrollbar(visibilityVerticalScrollbar, visibilityHorizontalScrollbar);

            m_ViewHost.SetViewScroll(this);

            // The ruler updater is handed to the view host only when rulers are supported;
            // otherwise none is created here.
            if (isSupportRuler)
            {
                m_ViewHost.SetRulerUpdate(RulerUpdate);
            }

            PageDownButton.ToolTip = HslApp.StringManager.GetString("IDS_PageDownButtonTooltip");
            PageUpButton.ToolTip = HslApp.StringManager.GetString("IDS_PageUpButtonTooltip");

            // Drop is subscribed only for styles IsAllowDrop accepts, and Dispose unsubscribes
            // under the same AllowDrop test.
            AllowDrop = IsAllowDrop(viewStyle);
            if (AllowDrop)
            {
                Drop += new DragEventHandler(HslScrollView_Drop);
            }
            
            // Lets the rulers hide when the control becomes smaller than the center ruler.
            SizeChanged += new SizeChangedEventHandler(HslScrollView_SizeChanged);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The disposing flag only gates the cleanup below; disposed is set either way.
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // The ruler panels and ViewPane are emptied before the rulers and the view host
                // are disposed, so the visual tree no longer holds the objects being released.
                RulerVertical.Children.Clear();
                RulerHorizontal.Children.Clear();
                RulerCenter.Children.Clear();

                ViewPane.Children.Clear();

                if (rulerUpdate != null)
                {
                    rulerUpdate.Dispose();
                    rulerUpdate = null;
                }
                    
                if (m_Rulers != null)
                {
                    // Each ruler is disposed before the dictionary is cleared and dropped; a later
                    // VisibleRuler(true) would pass InitRulers' null check and build new ones.
                    foreach (KeyValuePair<int, IHslRuler> pair in m_Rulers)
                    {
                        IHslRuler ruler = pair.Value;
                        ruler.Dispose();
                    }
                    m_Rulers.Clear();
                    m_Rulers = null;
                }               

                FrameProxy = null;

                if (m_ViewHost != null)
                {
                    m_ViewHost.Dispose();
                    m_ViewHost = null;
                }

               

                // Removing with a new delegate instance works because delegates with the same
                // target and method compare equal.
                SizeChanged -= new SizeChangedEventHandler(HslScrollView_SizeChanged);
                if (AllowDrop)
                {
                    Drop -= new DragEventHandler(HslScrollView_Drop);
                }
            }

            disposed = true;
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            // The base Grid arrange runs first. The extra step below only moves ViewPaneCache, the
            // bitmap shown during a splitter drag, so it follows where the content would land at
            // the new size.
            Size retVal = base.ArrangeOverride(arrangeSize);

            if (isStartDragSplitter)
            {
                // The view host works in device pixels, so the pane size is converted from DIPs
                // before GetZoomFit and GetOffset are called.
                double width = CoordinateUtil.DipToPixel(EditorViewPane.ActualWidth, true);
                double height = CoordinateUtil.DipToPixel(EditorViewPane.ActualHeight, false);
                Size viewSize = new Size(width, height);

                double zoom = zoomStart;

                // When the view host's zoom mode was 1 at OnEnterSizeMove, the zoom for the new
                // size comes from GetZoomFit. The bitmap is scaled by its ratio to the starting
                // zoom. For example, zoomStart 1.0 and a fit zoom of 0.8 give ScaleX = ScaleY =
                // 0.8.
                if (zoomMode == 1)
                {
                    zoom = m_ViewHost.GetZoomFit(viewSize);
                    if (zoom != zoomStart)
                    {
                        ScaleTransform st = null;
                        // An existing ScaleTransform is reused so repeated arranges during one
                        // drag update a single transform; any other transform type is replaced.
                        if (ViewPaneCache.RenderTransform != null)
                        {
                            st = ViewPaneCache.RenderTransform as ScaleTransform;
                        }
                        if (st == null)
                        {
                            st = new ScaleTransform(1.0, 1.0);
                        }

                        st.ScaleX = zoom / zoomStart;
                        st.ScaleY = zoom / zoomStart;
                        // The scale center is the starting offset converted back to DIPs, because
                        // offsetStart was recorded in pixels.
                        st.CenterX = CoordinateUtil.PixelToDip(offsetStart.X, true);
                        st.CenterY = CoordinateUtil.PixelToDip(offsetStart.Y, false);
                        ViewPaneCache.RenderTransform = st;
                    }
                }

                Point offsetCurr = m_ViewHost.GetOffset(viewSize, zoom);

                // Scaling by the current zoom puts offsetCurr in the same units as offsetStart,
                // which OnEnterSizeMove scaled by zoomStart.
                offsetCurr.X *= zoom;
                offsetCurr.Y *= zoom;

                // Rounding happens in pixels before conversion, so the bitmap moves by whole
                // device pixels. Example: offsetStart.X 100 and offsetCurr.X 80 give left = -20
                // px.
                double left = Math.Round(offsetCurr.X - offsetStart.X);
                double top = Math.Round(offsetCurr.Y - offsetStart.Y);
                
                left = CoordinateUtil.PixelToDip(left, true);
                top = CoordinateUtil.PixelToDip(top, false);

                Size size = ViewPaneCache.RenderSize;
                // With a negative origin, the arrange size grows by the same amount, so the right
                // and bottom edges stay at the original RenderSize. Example: left -20 and width
                // 500 give a rect from -20 to 480 wide, ending at 500.
                if (left < 0)
                {
                    size.Width += Math.Abs(left);
                }
                if (top < 0)
                {
                    size.Height += Math.Abs(top);
                }

                ViewPaneCache.Arrange(new Rect(new Point(left, top), size));
            }

            return retVal;
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape is offered to the rulers in dictionary order. The first ruler whose
            // CancelEditing returns true marks the key handled, and the rest are not asked.
            if (e.Key == Key.Escape && m_Rulers != null)
            {
                foreach (KeyValuePair<int, IHslRuler> pair in m_Rulers)
                {
                    IHslRuler ruler = pair.Value;
                    if (ruler.CancelEditing())
                    {
                        e.Handled = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// HslScrollView의 Size가 변경될때 호출되는 Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HslScrollView_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Returns early while any ruler panel field is null. After that, each ruler is toggled
            // only between Visible and Hidden, so rulers that VisibleRuler(false) collapsed stay
            // collapsed here.
            if (RulerVertical == null || RulerCenter == null || RulerHorizontal == null) return;

            // The vertical ruler hides when the control is narrower than the center ruler.
            // Example: center ruler 20 wide, new width 15 gives Hidden; width 25 makes it Visible
            // again.
            if (e.NewSize.Width < RulerCenter.Width)
            {
                if (RulerVertical.Visibility == Visibility.Visible)
                {
                    RulerVertical.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                if (RulerVertical.Visibility == Visibility.Hidden)
                {
                    RulerVertical.Visibility = Visibility.Visible;
                }
            }

            if (e.NewSize.Height < RulerCenter.Height)
            {
                if (RulerHorizontal.Visibility == Visibility.Visible)
                {
                    RulerHorizontal.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                if (RulerHorizontal.Visibility == Visibility.Hidden)
                {
                    RulerHorizontal.Visibility = Visibility.Visible;
                }
            }

            // The corner ruler needs both dimensions: it hides if either the width or the height
            // falls below its size.
            if (e.NewSize.Width < RulerCenter.Width || e.NewSize.Height < RulerCenter.Height)
            {
                if (RulerCenter.Visibility == Visibility.Visible)
                {
                    RulerCenter.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                if (RulerCenter.Visibility == Visibility.Hidden)
                {
                    RulerCenter.Visibility = Visibility.Visible;
                }
            }
        }

        private void HslScrollView_Drop(object sender, DragEventArgs e)
        {
        }

        public void SetFocus()
        {
            if (m_ViewHost != null)
            {
                m_ViewHost.Focus();
            }
        }

        public void OnChangeLayout()
        {
            if (m_ViewHost != null)
            {
                m_ViewHost.OnChangeLayout();
            }
        }

        public void DestroyMediaController()
        {
            if (m_ViewHost != null)
            {
                m_ViewHost.DestroyMediaController();
            }
        }

        public void InvalidateView()
        {
            if (m_ViewHost != null)
            {
                m_ViewHost.InvalidateView();
            }
        }

        #region IHslViewScrollSiteCli 멤버
        /// <summary>
        /// Drag가 실행되기 전에 호출된다. 문서 뷰의 이미지를 복제해서 실제 뷰 대신 보여준다.
        /// </summary>
        public void NotifyStartDrag()
        {                                                                 
            // When GetWindowImage yields no bitmap, the method returns before the swap, so the
            // live view stays visible.
            ViewPaneCache.Source = m_ViewHost.GetWindowImage(margin);
            if (ViewPaneCache.Source == null) return;

            m_ViewHost.Visibility = Visibility.Hidden;
            ViewPaneCache.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Drag가 Drop된 후에 호출된다. 실제 뷰를 다시 보여준다.
        /// </summary>
        public void NotifyEndDrag()
        {
            // Restores the live view unconditionally, whether or not NotifyStartDrag managed to
            // swap it out.
            m_ViewHost.Visibility = Visibility.Visible;
            ViewPaneCache.Visibility = Visibility.Hidden;
        }

        public bool OnEnterSizeMove()
        {
            // Returns false when no bitmap could be taken, leaving the zoom and offset from any
            // earlier call in place. Otherwise it records the state ArrangeOverride measures the
            // resize against.
            ViewPaneCache.Source = m_ViewHost.GetWindowImage(margin);
            if (ViewPaneCache.Source == null) return false;

            zoomMode = m_ViewHost.GetZoomMode();
            zoomStart = m_ViewHost.GetZoom();
            offsetStart = m_ViewHost.GetOffset();

            // The offset is stored in zoomed pixels. Example: offset (200, 50) at zoom 1.5 is
            // stored as (300, 75).
            offsetStart.X *= zoomStart;
            offsetStart.Y *= zoomStart;

            return true;
        }

        public void ResizingStarted()
        {
            // Uses the source, zoom and offset prepared by OnEnterSizeMove. Setting the flag
            // before InvalidateArrange makes the next ArrangeOverride position the bitmap.
            if (m_ViewHost != null)
            {
                m_ViewHost.OnResizingStarted();
            }
            isStartDragSplitter = true;

            m_ViewHost.Visibility = Visibility.Hidden;
            ViewPaneCache.Visibility = Visibility.Visible;

            this.InvalidateArrange();
        }

        public void ResizingCompleted()
        {
            // The flag is cleared and the scale transform removed before InvalidateArrange, so the
            // next arrange places ViewPaneCache normally and the next resize starts from identity
            // scale.
            isStartDragSplitter = false;

            m_ViewHost.Visibility = Visibility.Visible;
            ViewPaneCache.RenderTransform = null;

            ViewPaneCache.Visibility = Visibility.Hidden;
            InvalidateArrange();
            if (m_ViewHost != null)
            {
                m_ViewHost.OnResizingCompleted();
            }
        }

        public void ResizingDelta()
        {
            // Reports the pane's current size in device pixels to the view host on each resize
            // step.
            if (m_ViewHost == null) return;

            double width = CoordinateUtil.DipToPixel(EditorViewPane.ActualWidth, true);
            double height = CoordinateUtil.DipToPixel(EditorViewPane.ActualHeight, false);

            Size viewSize = new Size(width, height);
            m_ViewHost.OnChangingSize(viewSize);
        }

        public bool CloseActiveObject()
        {
            if (m_ViewHost == null)
            {
                return false;
            }

            return m_ViewHost.CloseActiveObject();
        }

        public void Serialize(bool isSave)
        {
            if (m_ViewHost != null)
            {
                m_ViewHost.Serialize(isSave);
            }
        }

        public Point GetScrollDevicePos(int pageIndex)
        {
            // Each of these cases returns (0, 0): page index below 1, no Track, a bar that is not
            // Visible, or a zero Maximum.
            if (pageIndex < 1) return new Point();
            if (VerticalScrollBar.Track == null) return new Point();
            if (VerticalScrollBar.Visibility != Visibility.Visible) return new Point();
            if (VerticalScrollBar.Maximum == 0) return new Point();

            // PointToScreen yields device pixels, which is why the track height is converted with
            // DipToPixel before it is added.
            Point retVal = VerticalScrollBar.Track.PointToScreen(new Point(0, 0));

            if (VerticalScrollBar.Maximum > 0)
            {
                // Each page is treated as one viewport's share of the track. Example: ViewportSize
                // 100, Maximum 900 and a 450 px track put page 3 at 450 × (100/900) × 2 = 100 px
                // below the track's top.
                double currRatio = VerticalScrollBar.ViewportSize / VerticalScrollBar.Maximum;
                retVal.Y += CoordinateUtil.DipToPixel(VerticalScrollBar.Track.ActualHeight, false) * (currRatio * (pageIndex - 1));
            }
            return retVal;
        }
        #endregion

        #region IHslViewScrollSiteCli 멤버
        public void VisibleRuler(bool isUseRuler)
        {
            // Does nothing, not even recording the request, when rulers are unsupported.
            if (!isSupportRuler) return;

            isVisibleRuler = isUseRuler;

            if (isUseRuler)
            {
                // InitRulers builds the rulers only on the first call; later calls just toggle
                // visibility.
                InitRulers();

                RulerCenter.Visibility = Visibility.Visible;
                RulerHorizontal.Visibility = Visibility.Visible;
                RulerVertical.Visibility = Visibility.Visible;

                // With GridUnitType.Auto, WPF ignores the numeric value. The first row and column
                // size to their content: the rulers when visible, nothing when collapsed.
                ViewPaneGrid.ColumnDefinitions[0].Width = new GridLength(RulerCenter.Width, GridUnitType.Auto);
                ViewPaneGrid.RowDefinitions[0].Height = new GridLength(RulerCenter.Height, GridUnitType.Auto);
            }
            else
            {
                RulerCenter.Visibility = Visibility.Collapsed;
                RulerHorizontal.Visibility = Visibility.Collapsed;
                RulerVertical.Visibility = Visibility.Collapsed;

                ViewPaneGrid.ColumnDefinitions[0].Width = new GridLength(0d, GridUnitType.Auto);
                ViewPaneGrid.RowDefinitions[0].Height = new GridLength(0d, GridUnitType.Auto);
            }
        }

        #endregion

        #region IHslScrollView 멤버
        /// <summary>
        /// 레이아웃 정보에서 스크롤 영역을 설정한다
        /// </summary>
        public void SetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
            // Skips all updates when both maxima equal the given totals and both viewport sizes
            // equal the page sizes.
            if (VerticalScrollBar.Maximum == totalY
                && VerticalScrollBar.ViewportSize == pageY
                && HorizontalScrollBar.Maximum == totalX
                && HorizontalScrollBar.ViewportSize == pageX)
            {
                return;
            }

            {
                // One page is one large step. Maximum is total minus page, so Value ranges over
                // the scrollable distance. Example: total 1000 and page 300 give Maximum 700; a
                // total smaller than the page gives 0.
                HorizontalScrollBar.LargeChange = pageX;
                VerticalScrollBar.LargeChange = pageY;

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
            }


            // Tolerance of 2 units: a bar is enabled and shown only when the total exceeds the
            // page by more than 2. Example: page 300 with total 302 disables and collapses it;
            // total 303 enables and shows it.
            int offs = 2;
            //#. ScrollBar Enable/Disable
            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL))
            {
                EnableScrollbar(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL, totalX <= pageX + offs ? false : true);
            }
            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_VERTICAL))
            {
                EnableScrollbar(HslViewConstants.HSL_SCROLLBAR_VERTICAL, totalY <= pageY + offs ? false : true);
            }

            //#. ScrollBar Show/Hide
            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL))
            {
                Visibility visibilityHorizontal = Visibility.Visible;
                if (totalX <= pageX + offs)
                {
                    visibilityHorizontal = Visibility.Collapsed;
                }

                VisibleScrollbar(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL, visibilityHorizontal);
            }

            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_VERTICAL))
            {
                Visibility visibilityVertical = Visibility.Visible;
                // When vertical scrolling is not needed, styles for which
                // IsHiddenVerticalScrollBarStyle is true keep the bar Visible on both inner paths,
                // though it was disabled above. Only the preview and draw-page styles collapse it.
                if (totalY <= pageY + offs)
                {
                    if (IsHiddenVerticalScrollBarStyle(ViewHost.ViewStyle))
                    {
                        if (HorizontalScrollBar.Visibility == Visibility.Visible)
                        {
                            visibilityVertical = Visibility.Visible;
                        }
                    }
                    else
                    {
                        visibilityVertical = Visibility.Collapsed;
                    }
                }

                VisibleScrollbar(HslViewConstants.HSL_SCROLLBAR_VERTICAL, visibilityVertical);
            }
        }

        public void ResetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
            // Same extent logic as SetScrollSize but without the unchanged check, LargeChange
            // update or 2-unit tolerance. A call with both page sizes zero is ignored.
            if (pageX == 0 && pageY == 0) return;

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

            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL))
            {
                EnableScrollbar(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL, totalX <= pageX ? false : true);
            }
            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_VERTICAL))
            {
                EnableScrollbar(HslViewConstants.HSL_SCROLLBAR_VERTICAL, totalY <= pageY ? false : true);
            }

            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL))
            {
                Visibility visibilityHorizontal = Visibility.Visible;
                if (totalX <= pageX)
                {
                    visibilityHorizontal = Visibility.Collapsed;
                }
                VisibleScrollbar(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL, visibilityHorizontal);
            }

            if (IsSupportScroll(HslViewConstants.HSL_SCROLLBAR_VERTICAL))
            {
                Visibility visibilityVertical = Visibility.Visible;
                // Here an unneeded vertical bar becomes Hidden, which still takes layout space,
                // for styles where IsHiddenVerticalScrollBarStyle is true. Preview and draw-page
                // collapse it.
                if (totalY <= pageY)
                {
                    if (IsHiddenVerticalScrollBarStyle(ViewHost.ViewStyle))
                    {
                        visibilityVertical = Visibility.Hidden;
                    }
                    else
                    {
                        visibilityVertical = Visibility.Collapsed;
                    }
                }

                VisibleScrollbar(HslViewConstants.HSL_SCROLLBAR_VERTICAL, visibilityVertical);
            }
        }

        public void ResetScrollPos()
        {
        }

        public void ResetScrollPos(int index)
        {
        }
        #endregion

        #region IHslScrollView 멤버
        public int GetScrollLimit(int bar)
        {
            // Returns the bar's Maximum, which SetScrollSize set to total minus page, truncated to
            // int. Unsupported bars and unknown constants give 0.
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                        return (int)VerticalScrollBar.Maximum;

                    case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                        return (int)HorizontalScrollBar.Maximum;
                }
            }

            return 0;
        }

        public int GetScrollMin(int bar)
        {
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                        return (int)VerticalScrollBar.Minimum;

                    case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                        return (int)HorizontalScrollBar.Minimum;
                }
            }

            return 0;
        }

        public int GetViewportSize(int bar)
        {
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                        return (int)VerticalScrollBar.ViewportSize;

                    case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                        return (int)HorizontalScrollBar.ViewportSize;
                }
            }

            return 0;
        }

        public bool IsEnableScrollbar(int bar)
        {
            // Unlike the getters above, this does not consult IsSupportScroll; unknown bar
            // constants give false.
            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    return VerticalScrollBar.IsEnabled;

                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    return HorizontalScrollBar.IsEnabled;

                default:
                    return false;
            }
        }

        public void SetScrollPos(int bar, int pos)
        {
            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    // Value is read back after assignment because RangeBase coerces it into
                    // Minimum..Maximum. Example: Maximum 700 and pos 900 cache 700.
                    VerticalScrollBar.Value = pos;
                    m_VerticalScrollBarPos = VerticalScrollBar.Value;
                    break;
                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    HorizontalScrollBar.Value = pos;
                    m_HorizontalScrollBarPos = HorizontalScrollBar.Value;
                    break;
            }
        }

        public int GetScrollPos(int bar)
        {
            // Returns the cached position, not the live Value, so dragging the thumb does not
            // change the result until SetScrollPos is called.
            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    return (int)m_VerticalScrollBarPos;

                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    return (int)m_HorizontalScrollBarPos;

                default:
                    return 0;
            }
        }

        public bool IsVisibleScrollbar(int bar)
        {
            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    // IsVisible is also false when an ancestor is not visible or the element is
                    // not displayed, unlike a plain Visibility check.
                    return VerticalScrollBar.IsVisible;

                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    return HorizontalScrollBar.IsVisible;

                default:
                    return false;
            }
        }

        public Size GetScrollSize(int bar)
        {
            // Returns the bar's thickness including its margins and the length of its track, both
            // in device pixels; unknown bars give an empty size.
            Size retVal = new Size();

            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    retVal.Width = CoordinateUtil.DipToPixel(VerticalScrollBar.ActualWidth + VerticalScrollBar.Margin.Left + VerticalScrollBar.Margin.Right, true);
                    retVal.Height = CoordinateUtil.DipToPixel(VerticalScrollBar.Track.ActualHeight, false);
                    break;

                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    retVal.Width = CoordinateUtil.DipToPixel(HorizontalScrollBar.Track.ActualWidth, true);
                    retVal.Height = CoordinateUtil.DipToPixel(HorizontalScrollBar.ActualHeight + HorizontalScrollBar.Margin.Top + HorizontalScrollBar.Margin.Bottom, false);
                    break;
            }

            return retVal;
        }

        public bool IsAlwaysShowScrollBar(int bar)
        {
            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    // Constant per bar: vertical reports true, horizontal and unknown bars false.
                    return true;

                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    return false;

                default:
                    return false;
            }
        }

        public int GetTrackPos(int bar)
        {
            // Returns the Track's current value run through DipToPixel and truncated; unsupported
            // bars give 0.
            if (IsSupportScroll(bar))
            {
                switch (bar)
                {
                    case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                        return (int)CoordinateUtil.DipToPixel(VerticalScrollBar.Track.Value, true);
                    case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                        return (int)CoordinateUtil.DipToPixel(HorizontalScrollBar.Track.Value, false);
                }
            }

            return 0;
        }
        #endregion

        #region IHslSmartTagView 멤버
        public void Show(int pageIndex)
        {
        }

        public void Show(Rect clipObjRect)
        {
            // The object rectangle arrives in device pixels in the view host's space. It is
            // converted to DIPs so it can be compared with the host's ActualWidth and
            // ActualHeight.
            m_IsSmartTagOpen = true;

            clipObjRect.X = CoordinateUtil.PixelToDip(clipObjRect.X, true);
            clipObjRect.Y = CoordinateUtil.PixelToDip(clipObjRect.Y, true);
            clipObjRect.Width = CoordinateUtil.PixelToDip(clipObjRect.Width, true);
            clipObjRect.Height = CoordinateUtil.PixelToDip(clipObjRect.Height, true);

            if (smartTag == null)
            {
                // The popup resource depends on the flags from SetSmartTagData: text and image,
                // text only, image only, or the editor default.
                if (m_IsSmartTagForText && m_IsSmartTagForImage)
                {
                    smartTag = HslApp.ControlEngine.SmartTagManager.Load("IDC_SmartTag_All");
                }
                else if (m_IsSmartTagForText)
                {
                    smartTag = HslApp.ControlEngine.SmartTagManager.Load("IDC_SmartTag_Text");
                }
                else if (m_IsSmartTagForImage)
                {
                    smartTag = HslApp.ControlEngine.SmartTagManager.Load("IDC_SmartTag_Image");
                }
                else
                {
                    smartTag = HslApp.ControlEngine.SmartTagManager.Load("IDC_SmartTag_Editor");
                }    

                smartTag.PlacementTarget = this;
                smartTag.IsAutoPosition = true;
            }

            double width = 0;
            if (smartTag != null)
            {
                Size desiredSize = smartTag.GetNativeImpl().DesiredSize;
                width = desiredSize.Width;
                if (width == 0)
                {
                    width = m_SmartTagDefaultWidth;
                }
                else
                {
                    m_SmartTagDefaultWidth = width;
                }
            }
            

            if (width == 0)
            {
                width = m_SmartTagDefaultWidth;
            }

            double height = 0;
            if (smartTag != null)
            {
                height = smartTag.GetNativeImpl().DesiredSize.Height;
                if (height == 0)
                {
                    height = m_SmartTagDefaultHeight;
                }
                else
                {
                    m_SmartTagDefaultHeight = height;
                }
            }

            if (height == 0)
            {
                height = m_SmartTagDefaultHeight;
            }

            // The visible area in the view host's own coordinates. An object rectangle outside it
            // closes the popup.
            Rect viewRect = new Rect(new Point(0, 0), new Size(ViewHost.ActualWidth, ViewHost.ActualHeight));

            if (viewRect.IntersectsWith(clipObjRect))
            {
                Rect newRect = viewRect;
                newRect.Intersect(clipObjRect);

                
                // Outside the draw-page style, the anchor becomes a 1×1 rectangle at the
                // bottom-right of the visible part of the object. It is shifted by the center
                // ruler's size when rulers show, since PlacementTarget is this whole grid.
                // Example: visible part (100,50)-(200,120) with a 20×20 center ruler anchors at
                // (220,140).
                if (m_ViewHost.ViewStyle != HslViewConstants.HSL_VIEW_DRAWPAGE)
                {
                    if (isVisibleRuler)
                    {
                        double offsetX = m_Rulers[HwpCtrl.HSL_RULERTYPE_CENTER].View.ActualWidth;
                        double offsetY = m_Rulers[HwpCtrl.HSL_RULERTYPE_CENTER].View.ActualHeight;

                        newRect.X += offsetX;
                        newRect.Y += offsetY;
                    }

                    newRect.X = newRect.Right;
                    newRect.Y = newRect.Bottom;
                    newRect.Width = 1;
                    newRect.Height = 1;
                }

                // The popup opens below the anchor. When less room remains below the anchor than
                // the popup's height, the anchor moves up by that height. Example: view bottom
                // 400, anchor bottom 380 and popup height 30 leave 20 < 30, so Y drops by 30.
                smartTag.Placement = PlacementMode.Bottom;

                double leftHeight = viewRect.Bottom - newRect.Bottom;
                if (leftHeight < 0) leftHeight = 0;
                if (leftHeight < smartTag.GetNativeImpl().ActualHeight)
                {
                    newRect.Y -= smartTag.GetNativeImpl().ActualHeight;
                }

                // The same correction horizontally: a popup wider than the space right of the
                // anchor shifts the anchor left by the popup's width.
                double leftWidth = viewRect.Right - newRect.Right;
                if (leftWidth < 0) leftWidth = 0;
                if (leftWidth < smartTag.GetNativeImpl().ActualWidth)
                {
                    newRect.X -= smartTag.GetNativeImpl().ActualWidth;
                }

                // An anchor pushed above the top closes the popup, except in the draw-page style,
                // where it stays open as long as the view host is taller than the popup.
                if (newRect.Y < 0)
                {
                    if (m_ViewHost.ViewStyle == HslViewConstants.HSL_VIEW_DRAWPAGE )
                    {
                        if (m_ViewHost.ActualHeight > smartTag.GetNativeImpl().ActualHeight)
                        {
                            smartTag.IsOpen = true;
                        }
                        else
                        {
                            smartTag.IsOpen = false;
                        }
                    }
                    else
                    {
                        smartTag.IsOpen = false;
                    }
                }
                else
                {
                    // PlacementRectangle is reassigned only when it differs from the current
                    // anchor.
                    if (smartTag.PlacementRectangle != newRect) 
                    {
                        smartTag.PlacementRectangle = newRect;
                    }
                    smartTag.IsOpen = true;
                }
            }
            else
            {
                smartTag.IsOpen = false;
            }
        }

        public void Update(int pageIndex)
        {
        }
        public void Update(Rect clipObjRect)
        {
            // Repositions the popup for a moved object only while it is logically open; after Hide
            // this does nothing.
            if (m_IsSmartTagOpen)
            {
                Show(clipObjRect);
            }
        }

        public void Hide()
        {
            // Dropping the reference makes the next Show load a fresh popup, picking up flags
            // changed since.
            m_IsSmartTagOpen = false;
            if (smartTag != null)
            {
                smartTag.IsOpen = false;

                smartTag = null;
            }
        }

        public void SetSmartTagData(int pasteOption, bool isContainText, bool isSupportImage)
        {
            // The flags take effect only when Show next loads a popup; an already loaded one keeps
            // its kind until Hide.
            m_PasteOption = pasteOption;
            m_IsSmartTagForText = isContainText;
            m_IsSmartTagForImage = isSupportImage;
        }

        public int GetPasteOption()
        {
            return m_PasteOption;
        }
        #endregion

        #region Vertical Event Handler
        private void VerticalScrollBar_ValueChanged(object sender, RoutedEventArgs args)
        {
            // Only ScrollEventArgs are handled; other routed args are ignored.
            ScrollEventArgs e = args as ScrollEventArgs;
            if (e == null)
            {
                return;
            }

            // For every event except thumb tracking, and for all events in the draw-page style,
            // the bar snaps back to the cached position. It then moves only when the view host
            // answers with SetScrollPos, while the host still receives the requested NewValue.
            if ((e.ScrollEventType != ScrollEventType.ThumbTrack) || (m_ViewHost.ViewStyle == HslViewConstants.HSL_VIEW_DRAWPAGE))
            {
                VerticalScrollBar.Value = m_VerticalScrollBarPos;
            }

            if (m_ViewHost != null)
            {
                int eventType = ConvertScrollCommandType(e.ScrollEventType);
                int newValue = (int)e.NewValue;
                m_ViewHost.OnScroll(HslViewConstants.HSL_SCROLLBAR_VERTICAL, eventType, newValue);
            }
        }

        /// <summary>
        /// HorizontalScrollBar를 스크롤할때 호출되는 Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void HorizontalScrollBar_ValueChanged(object sender, RoutedEventArgs args)
        {
            // Same flow as the vertical handler, except the thumb follows the mouse during
            // ThumbTrack in every view style.
            ScrollEventArgs e = args as ScrollEventArgs;
            if (e == null)
            {
                return;
            }

            if (e.ScrollEventType != ScrollEventType.ThumbTrack)
            {
                HorizontalScrollBar.Value = m_HorizontalScrollBarPos;
            }

            if (m_ViewHost != null)
            {
                int eventType = ConvertScrollCommandType(e.ScrollEventType);
                int newValue = (int)e.NewValue;
                m_ViewHost.OnScroll(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL, eventType, newValue);
            }
        }

        private void PageDownButton_Click(object sender, RoutedEventArgs e)
        {
            if (FrameProxy == null)
            {
                return;
            }

            // The frame is resolved through HslApp.Instance on each click; a missing proxy or
            // frame makes the click do nothing.
            HslFrame frame = HslApp.Instance.GetFrame(FrameProxy);
            if (frame == null)
            {
                return;
            }

            frame.ExecuteAction(HslAppModule.HslAppConstants.HSL_CMD_SB_PAGEDOWN);
        }

        private void PageUpButton_Click(object sender, RoutedEventArgs e)
        {
            if (FrameProxy == null)
            {
                return;
            }

            // Mirror of PageDownButton_Click, sending the page-up command instead.
            HslFrame frame = HslApp.Instance.GetFrame(FrameProxy);
            if (frame == null)
            {
                return;
            }

            frame.ExecuteAction(HslAppModule.HslAppConstants.HSL_CMD_SB_PAGEUP);
        }
        #endregion

        private FrameworkElement CreateViewHost(HslFrameProxy frame, int viewStyle)
        {
            // Returns the existing host on repeated calls, so only one host is ever created per
            // instance.
            if (m_ViewHost == null)
            {
                m_ViewHost = new HslViewHost(frame, viewStyle);
            }

            return m_ViewHost;
        }



        #region 스크롤바
        private void InitScrollbar(Visibility visibilityVerticalScrollbar, Visibility visibilityHorizontalScrollbar)
        {
            // Applies the constructor's initial visibility through VisibleScrollbar, which also
            // sets the grid row or column size and the page buttons.
            VisibleScrollbar(HslViewConstants.HSL_SCROLLBAR_VERTICAL, visibilityVerticalScrollbar);
            VisibleScrollbar(HslViewConstants.HSL_SCROLLBAR_HORIZONTAL, visibilityHorizontalScrollbar);
        }

        private bool IsSupportScroll(int bar)
        {
            // Reports no scroll support once Dispose has released the view host.
            if (m_ViewHost == null) return false;

            return m_ViewHost.IsSupportScroll(bar);
        }

        private void EnableScrollbar(int bar, bool isEnable)
        {
            // Unknown bar constants are ignored.
            switch (bar)
            {
                case HslViewConstants.HSL_SCROLLBAR_HORIZONTAL:
                    HorizontalScrollBar.IsEnabled = isEnable;
                    break;
                case HslViewConstants.HSL_SCROLLBAR_VERTICAL:
                    VerticalScrollBar.IsEnabled = isEnable;
                    break;
            }
        }

        private void VisibleScrollbar(int bar, Visibility visibility)
        {
            if (bar == HslViewConstants.HSL_SCROLLBAR_HORIZONTAL)
            {
                // Nothing happens when the bar already has the requested visibility. Hidden and
                // Collapsed act only from Visible, so a Hidden bar asked to collapse stays Hidden.
                if (HorizontalScrollBar.Visibility != visibility)
                {
                    switch (visibility)
                    {
                        case Visibility.Visible:
                            ScrollView.RowDefinitions[1].Height = new GridLength(CoordinateUtil.DipToPixel(HorizontalScrollBar.ActualHeight, false), GridUnitType.Auto);

                            HorizontalScrollBar.Visibility = visibility;
                            break;

                        case Visibility.Hidden:
                            if (HorizontalScrollBar.Visibility == Visibility.Visible)
                            {
                                ScrollView.RowDefinitions[1].Height = new GridLength(CoordinateUtil.DipToPixel(HorizontalScrollBar.ActualHeight, false), GridUnitType.Auto);
                                HorizontalScrollBar.Visibility = visibility;
                            }
                            break;

                        case Visibility.Collapsed:
                            if (HorizontalScrollBar.Visibility == Visibility.Visible)
                            {
                                ScrollView.RowDefinitions[1].Height = new GridLength(0.0, GridUnitType.Auto);
                                HorizontalScrollBar.Visibility = visibility;
                            }
                            break;
                    }
                }
            }
            else if (bar == HslViewConstants.HSL_SCROLLBAR_VERTICAL)
            {
                if (VerticalScrollBar.Visibility != visibility)
                {
                    switch (visibility)
                    {
                        case Visibility.Visible:
                            // The vertical bar's column is set to Auto, and its pane becomes
                            // visible with it. The page buttons are made visible only for styles
                            // IsContainPageUpDownButton accepts; no branch here hides them again.
                            ScrollView.ColumnDefinitions[1].Width = new GridLength(CoordinateUtil.DipToPixel(VerticalScrollBar.ActualWidth, true), GridUnitType.Auto);

                            if (m_ViewHost != null)
                            {
                                if (IsContainPageUpDownButton(m_ViewHost.ViewStyle))
                                {
                                    PageUpButton.Visibility = Visibility.Visible;
                                    PageDownButton.Visibility = Visibility.Visible;
                                }
                            }

                            VerticalScrollPane.Visibility = visibility;
                            VerticalScrollBar.Visibility = visibility;
                            break;

                        case Visibility.Hidden:
                            if (VerticalScrollBar.Visibility == Visibility.Visible)
                            {
                                ScrollView.ColumnDefinitions[1].Width = new GridLength(CoordinateUtil.DipToPixel(VerticalScrollBar.ActualWidth, true), GridUnitType.Auto);
                                VerticalScrollPane.Visibility = visibility;
                                VerticalScrollBar.Visibility = visibility;
                            }
                            break;

                        case Visibility.Collapsed:
                            if (VerticalScrollBar.Visibility == Visibility.Visible)
                            {
                                ScrollView.ColumnDefinitions[1].Width = new GridLength(0.0, GridUnitType.Auto);
                                VerticalScrollPane.Visibility = visibility;
                                VerticalScrollBar.Visibility = visibility;
                            }
                            break;
                    }
                }
            }
        }

        private int ConvertScrollCommandType(ScrollEventType eventType)
        {
            // Maps WPF scroll event types to the view host's command codes; ScrollEventType.Last,
            // the only member not listed, yields -1.
            switch (eventType)
            {
                case ScrollEventType.EndScroll:
                    return HslViewConstants.HSL_SBCOMMAND_END;

                case ScrollEventType.First:
                    return HslViewConstants.HSL_SBCOMMAND_TOP;

                case ScrollEventType.LargeDecrement:
                    return HslViewConstants.HSL_SBCOMMAND_PAGEUP;

                case ScrollEventType.LargeIncrement:
                    return HslViewConstants.HSL_SBCOMMAND_PAGEDOWN;

                case ScrollEventType.SmallDecrement:
                    return HslViewConstants.HSL_SBCOMMAND_LINEUP;

                case ScrollEventType.SmallIncrement:
                    return HslViewConstants.HSL_SBCOMMAND_LINEDOWN;

                case ScrollEventType.ThumbPosition:
                    return HslViewConstants.HSL_SBCOMMAND_THUMBPOSITION;

                case ScrollEventType.ThumbTrack:
                    return HslViewConstants.HSL_SBCOMMAND_THUMBTRACK;

                default:
                    return -1;
            }
        }
        
        private bool IsContainPageUpDownButton(int viewStyle)
        {
            // Styles listed by number show the page buttons with the vertical bar; all others
            // leave them as they are.
            switch (viewStyle)
            {
                case 1:
                case 3:
                case 4:
                case 8:
                    return true;
            }

            return false;
        }

        private bool IsHiddenVerticalScrollBarStyle(int viewStyle)
        {
            // False for the preview and draw-page styles, true for every other style;
            // SetScrollSize and ResetScrollSize use it to decide how an unneeded vertical bar is
            // shown.
            switch (viewStyle)
            {
                case HslViewConstants.HSL_VIEW_PREVIEW:
                case HslViewConstants.HSL_VIEW_DRAWPAGE:
                    return false;

                default:
                    return true;
            }
        }

        private bool IsHiddenHorizontalScrollBarStyle(int viewStyle)
        {
            switch (viewStyle)
            {
                case HslViewConstants.HSL_VIEW_PREVIEW:
                case HslViewConstants.HSL_VIEW_DRAWPAGE:
                    return false;

                default:
                    return true;
            }
        }

        #endregion

        #region Ruler 초기화

        private void InitRulers()
        {
            // Rulers are built only once. Building requires ruler support, a view host and its
            // ViewProxy; if any is missing, the rulers stay unbuilt and a later call tries again.
            if (!isSupportRuler) return;

            if (m_Rulers != null) return;

            if (ViewHost == null) return;

            if (ViewHost.ViewProxy == null) return;

            m_Rulers = new Dictionary<int, IHslRuler>();
            m_Rulers.Add(HwpCtrl.HSL_RULERTYPE_CENTER, new HslCenterRuler(ViewHost.ViewProxy, HwpCtrl.HSL_RULERTYPE_CENTER));
            m_Rulers.Add(HwpCtrl.HSL_RULERTYPE_HORZ, new HslHorizontalRuler(ViewHost.ViewProxy, HwpCtrl.HSL_RULERTYPE_HORZ));
            m_Rulers.Add(HwpCtrl.HSL_RULERTYPE_VERT, new HslVerticalRuler(ViewHost.ViewProxy, HwpCtrl.HSL_RULERTYPE_VERT));

            // The shared updater receives the same dictionary, so it and this control address the
            // same ruler objects.
            RulerUpdate.InitRulers(m_Rulers);

            // Each ruler view is added only to an empty panel, so a panel never holds two ruler
            // views.
            if (RulerCenter.Children.Count == 0)
            {
                RulerCenter.Children.Add(m_Rulers[HwpCtrl.HSL_RULERTYPE_CENTER].View);
            }

            if (RulerHorizontal.Children.Count == 0)
            {
                RulerHorizontal.Children.Add(m_Rulers[HwpCtrl.HSL_RULERTYPE_HORZ].View);
            }

            if (RulerVertical.Children.Count == 0)
            {
                RulerVertical.Children.Add(m_Rulers[HwpCtrl.HSL_RULERTYPE_VERT].View);
            }
        }
        #endregion

        private bool IsAllowDrop(int viewStyle)
        {
            // Styles listed by number accept drops; the constructor sets AllowDrop from this and
            // subscribes Drop only when it is true.
            switch (viewStyle)
            {
                case 1:
                case 3:
                case 4:
                case 5:
                case 6:
                    return true;

                default:
                    return false;
            }
        }
    }
}

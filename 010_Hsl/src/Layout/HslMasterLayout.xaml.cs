/*
 * Lays out a two-column grid: a resizable thumbnail side region in column 0, an editor scroll view
 * in column 1, and a grid splitter between them. Column widths are kept in step with the
 * NormalViewProperty held by the layout manager. The side region is restored at a stored width
 * ratio scaled by FixedUnit, minimized to a narrow snapper strip with a restore button, or
 * maximized. Splitter drags, thumbnail size requests and resets all go through
 * SetColumnWidthRatio, SetVerticalViewProperty, SetMinimized or SetRestore, which rewrite both
 * columns and the bar state. InitLayout must run before the views exist, and Dispose detaches
 * events and releases both views.
 */
using Hsl.View;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System;
using System.Windows.Controls.Primitives;
using Hnc.Controls.Manager;

namespace Hsl.Layout
{
    public partial class HslMasterLayout : System.Windows.Controls.Grid, IHslViewLayout, Hsl.View.IHslThumbnailViewSite
    {
        /// <summary>
        /// View style codes compared with the frame's active view style and passed to the view
        /// constructors, so each view and lookup uses the same value.
        /// </summary>
        private const int HSL_VIEWSTYLE_RICHEDIT = 4;
        private const int HSL_VIEWSTYLE_THUMBNAILS = 11;

        HslLayoutManager m_LayoutManager;
        /// <summary>
        /// Created lazily by CreateEditorViewHost, so it stays null until InitLayout runs; every
        /// forwarding method below checks it first.
        /// </summary>
        HslScrollView m_EditorView;
        /// <summary>
        /// Created lazily by CreateThumbnailView; it reports size requests back through the
        /// IHslThumbnailViewSite members, which is why it receives this grid as its site.
        /// </summary>
        HslThumbnailMasterLayoutView m_ThumbnailView;
        /// <summary>
        /// Restore button shown in SnapperPane only while the side region is minimized.
        /// </summary>
        private HslLayoutExpandButton m_SnapButton;
        private WorkspaceManager workspaceManager;
        /// <summary>
        /// Makes Dispose idempotent, so a second call neither unregisters twice nor disposes
        /// released views.
        /// </summary>
        private bool m_Disposed;

        public HslScrollView EditorView
        {
            get { return m_EditorView; }
        }

        public HslMasterLayout(HslLayoutManager layoutManager, WorkspaceManager workspaceManager)
        {
            this.InitializeComponent();
            m_LayoutManager = layoutManager;
            this.workspaceManager = workspaceManager;

            // 스냅바 Restore 버튼
            m_SnapButton = new HslLayoutExpandButton();
            // SnapperPane is used as a canvas here, so the button is pinned to its top edge.
            Canvas.SetTop(m_SnapButton, 0);
            SnapperPane.Children.Add(m_SnapButton);

            // Runs after the snap button is created, because RegisterEvent subscribes to its
            // Restore event and skips it when null.
            RegisterEvent();
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only the disposing path releases anything; with disposing false the object is just
        /// marked disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (m_Disposed)
                return;

            if (disposing)
            {
                // Must precede clearing workspaceManager and m_SnapButton, because UnregisterEvent
                // skips whichever of them is already null and would leave its handler attached.
                UnregisterEvent();

                m_LayoutManager = null;
                workspaceManager = null;

                // The views are removed from the panes before they are disposed, so neither is
                // disposed while still in the visual tree.
                EditorViewPane.Children.Clear();
                ThumbnailViewPane.Children.Clear();

                if (m_SnapButton != null)
                {
                    m_SnapButton.Dispose();
                    m_SnapButton = null;
                }

                if (m_EditorView != null)
                {
                    m_EditorView.Dispose();
                    m_EditorView = null;
                }
                if (m_ThumbnailView != null)
                {
                    m_ThumbnailView.Dispose();
                    m_ThumbnailView = null;
                }
            }
            m_Disposed = true;
        }

        #region 이벤트
        void HslMasterLayout_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Gives the editor keyboard focus once the grid first loads; does nothing if
            // InitLayout has not created it yet.
            this.SetFocusMainView();
        }

        private void SnapButton_Restore()
        {
            // The snapper restore button and Button_Click both lead to the same SetRestore path.
            this.SetRestore();
        }

        private void ThumbnailViewPane_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // 크기 조절 중에는 SetThumbnailViewWidth()를 사용합니다.
            if (GridSplitterThumbnail.IsDragging == false)
            {
                // Outside a splitter drag, a pane size change comes from window or layout changes,
                // so the thumbnails are rescaled right away.
                if (m_ThumbnailView != null)
                    m_ThumbnailView.UpdateThumbnailSize();
            }
        }

        /// <summary>
        /// Set by DragStarted and cleared by the first DragDelta, so the editor's size-move start
        /// hooks run once per drag instead of once per delta.
        /// </summary>
        private bool isResizeDragStarted = false;
        private void gridSplitterThumbnail_DragStarted(object sender, DragStartedEventArgs e)
        {
            isResizeDragStarted = true;
        }

        private void gridSplitterThumbnail_DragCompleted(object sender, DragCompletedEventArgs e)
        {
            isResizeDragStarted = false;

            // Minimized and restored state and the stored ratio all live in the layout manager's
            // NormalViewProperty, so nothing is saved without it.
            if (m_LayoutManager != null)
            {
                if (this.ActualWidth > 0)
                {
                    // A width below the thumbnail minimum is not stored, so a drag that ends near
                    // the minimized size keeps the last restored ratio.
                    if (GetVerticalMinWidth() <= this.ColumnDefinitions[0].Width.Value)
                    {
                        // Converts pixels to the stored ratio unit, e.g. a 200 px column in a 1000
                        // px grid with a FixedUnit of 100 gives 20, and SetColumnWidthRatio later
                        // turns 20 back into 1000 * 20 / 100 = 200 px.
                        double currentFixedRatio = this.ColumnDefinitions[0].Width.Value / this.ActualWidth * m_LayoutManager.NormalViewProperty.FixedUnit;
                        m_LayoutManager.NormalViewProperty.SetRestoreVerticalRatio(true, currentFixedRatio, false);
                    }
                }

                // 드래그 종료시점에 스플리터 상태를 복원 상태로 변경시킵니다.
                if (m_LayoutManager.NormalViewProperty.VerticalBarState != HslNormalViewProperty.HslSplitterBarState.eSplitterRestored)
                {
                    // A drag that ends at MaxWidth keeps its maximized or minimized state instead
                    // of becoming restored.
                    if (ColumnDefinitions[0].Width.Value != ColumnDefinitions[0].MaxWidth)        // 최대화가 아닐때만 변경시킵니다.
                        m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
                }

                // Both columns use star widths whose values add up to the width left after the
                // splitter, so each star value acts as pixels now and both keep their proportions
                // when the grid is resized.
                this.ColumnDefinitions[1].Width = new GridLength(this.ActualWidth - this.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth, GridUnitType.Star);

                if (m_ThumbnailView != null)
                    m_ThumbnailView.UpdateThumbnailSize();
            }
            // Ends the editor's resize sequence, which began in DragDelta with OnEnterSizeMove and
            // ResizingStarted.
            if (m_EditorView != null)
                m_EditorView.ResizingCompleted();
        }

        // Vertical 스플릿터바 드래그 동작
        private void gridSplitterThumbnail_DragDelta(object sender, DragDeltaEventArgs e)
        {
            if (m_EditorView != null)
            {
                // Only the first delta of a drag starts the editor's resize sequence; later deltas
                // only report ResizingDelta.
                if (isResizeDragStarted == true)
                {
                    m_EditorView.OnEnterSizeMove();
                    m_EditorView.ResizingStarted();
                }
                m_EditorView.ResizingDelta();
            }

            isResizeDragStarted = false;

            // While minimized, a rightward drag past 80 percent of the gap between the thumbnail
            // minimum and the snapper width reopens the region, e.g. minimum 150 and snapper 20
            // gives (150 - 20) * 0.8 = 104 px.
            if (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized)
            {
                double releaseWidth = (GetVerticalMinWidth() - m_LayoutManager.NormalViewProperty.SideRegionMinWidth) * 0.8;
                if (e.HorizontalChange > releaseWidth)
                {
                    // The stored ratio is swapped for the one matching the minimum width so
                    // SetRestore opens the region at its minimum, then put back so the user's last
                    // restored width is not lost.
                    double fixedUnit = m_LayoutManager.NormalViewProperty.RestoreVerticalRatio;
                    m_LayoutManager.NormalViewProperty.RestoreVerticalRatio = GetVerticalMinWidth() / ActualWidth * m_LayoutManager.NormalViewProperty.FixedUnit;
                    SetRestore();
                    m_LayoutManager.NormalViewProperty.RestoreVerticalRatio = fixedUnit;
                }
            }
            else
            {
                // While restored, a drag of either direction longer than the gap between the
                // thumbnail minimum and the snapper width collapses the region, but only if the
                // column already sits at its minimum.
                double overstepWidth = GetVerticalMinWidth() - m_LayoutManager.NormalViewProperty.SideRegionMinWidth;
                if (Math.Abs(e.HorizontalChange) > overstepWidth)
                {
                    if (GetVerticalMinWidth() >= ColumnDefinitions[0].Width.Value)
                    {
                        SetMinimized();
                    }
                }
            }
        }

        #region Snapper 관련
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            SetRestore();
        }
        #endregion

        private void workspaceManager_EdgeDragStart(object sender, MouseEventArgs e)
        {
            // Edge drags of the workspace window go through the same editor resize hooks as
            // splitter drags.
            OnEnterSizeMove();
            ResizingStarted();
        }

        private void workspaceManager_EdgeDragEnd(object sender, MouseEventArgs e)
        {
            ResizingCompleted();
        }

        #endregion

        #region IHslViewLayout Members
        public void InitLayout()
        {
            // Each pane is filled only when empty, so calling InitLayout again does not create a
            // second view.
            if (EditorViewPane.Children.Count == 0)
            {
                EditorViewPane.Children.Add(CreateEditorViewHost());
                EditorViewPane.Children[0].Visibility = Visibility.Visible;
            }

            if (ThumbnailViewPane.Children.Count == 0)
            {
                // Uses the restored, non-animated width; SetColumnWidthRatio returns early while
                // the grid has no ActualWidth yet.
                ShowThumbnailView(false, false);
                ThumbnailViewPane.Children[0].Visibility = Visibility.Visible;
            }
            
        }

        public void ResetLayout()
        {
            // The state is read before SetSideRegion, which can rewrite VerticalBarState while
            // laying out the columns.
            bool toggle = (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized) ? true : false;

            SetSideRegion(false);

            if (toggle == true)
                SetMinimized();
            else
                SetRestore();

            // Reset of the thumbnail view runs after the columns are rebuilt.
            if (m_ThumbnailView != null)
                m_ThumbnailView.ResetView();
        }

        public bool CloseActiveObject()
        {
            if (m_EditorView == null)
                return false;

            // Returns false when no editor exists, otherwise the editor's own result.
            return m_EditorView.CloseActiveObject();
        }

        public void SetActiveLayout(bool isRTLView)
        {
            // Thumbnail scrolling is reset before the layout is rebuilt for the newly active
            // layout.
            if (m_ThumbnailView != null)
                m_ThumbnailView.ResetScrollPos();

            SetRestore();

            SetSideRegion(true);

            if (m_EditorView != null)
            {
                m_EditorView.SetFocus();
                // Ruler visibility follows the frame setting each time the layout becomes active
                // or its frame is updated.
                m_EditorView.VisibleRuler(m_LayoutManager.FrameProxy.IsUseRuler());
            }

            SetRTLView(isRTLView);
        }

        public void UpdateLayoutFrame(bool isRTLView)
        {
            if (m_EditorView != null)
                m_EditorView.VisibleRuler(m_LayoutManager.FrameProxy.IsUseRuler());

            SetRTLView(isRTLView);
        }

        public void UpdateSizeLayout()
        {
            // MaxWidth and MinWidth are refreshed from the shared property first, so
            // SetVerticalViewProperty lays out against the current bounds.
            ColumnDefinitions[0].MaxWidth = GetVerticalMaxWidth();
            ColumnDefinitions[0].MinWidth = GetVerticalMinWidth();

            SetVerticalViewProperty();
        }

        public void SetThumbnailViewWidth(double width)
        {
            // Converts the requested pixel width to the ratio unit used by SetColumnWidthRatio,
            // then applies it as a restored, non-animated layout; this also sets the bar state to
            // restored.
            double newestFixedUnit = width / this.ActualWidth * m_LayoutManager.NormalViewProperty.FixedUnit;
            m_LayoutManager.NormalViewProperty.SetRestoreVerticalRatio(true, newestFixedUnit, true);
            SetColumnWidthRatio(false, false);
        }

        public void SetFocusMainView()
        {
            if (m_EditorView == null)
                return;

            m_EditorView.SetFocus();
        }

        public void SetFocusActiveView()
        {
            if (m_LayoutManager == null) return;
            if (m_LayoutManager.FrameProxy == null) return;

            // Only the editor and thumbnail styles have views here; any other style leaves focus
            // unchanged.
            switch (m_LayoutManager.FrameProxy.GetActiveViewStyle())
            {
                case HSL_VIEWSTYLE_RICHEDIT:
                    if (EditorView != null) EditorView.SetFocus();
                    break;
                case HSL_VIEWSTYLE_THUMBNAILS:
                    if (m_ThumbnailView != null) m_ThumbnailView.SetFocus();
                    break;
                default:
                    break;
            }
        }

        public void Serialize(bool isSave)
        {
            // Saving only writes each view's properties; loading also rebuilds the side region and
            // column widths.
            if (isSave == true)
                SaveViewProperty();
            else
                LoadViewProperty();
        }

        public bool IsRestoreLayout()
        {
            // This layout always reports that it has no layout to restore, and RestoreLayout does
            // nothing.
            return false;
        }

        public void RestoreLayout()
        {
        }

        public void DestroyMediaController()
        {
            if (m_EditorView != null)
                m_EditorView.DestroyMediaController();
        }

        public void InvalidateView()
        {
            if (m_EditorView != null)
                m_EditorView.InvalidateView();
        }

        public void SetFocusNextView()
        {
            // With only two views, next and previous both swap focus between editor and
            // thumbnails; if neither has focus, nothing changes.
            if (EditorView.IsFocused)
            {
                m_ThumbnailView.SetFocus();
            }
            else if (m_ThumbnailView.IsFocused)
            {
                EditorView.SetFocus();
            }
        }

        public void SetFocusPrevView()
        {
            if (EditorView.IsFocused)
            {
                m_ThumbnailView.SetFocus();
            }
            else if (m_ThumbnailView.IsFocused)
            {
                EditorView.SetFocus();
            }
        }

        public object GetView(int viewStyle)
        {
            // Returns null for any style other than the editor and thumbnail codes.
            switch (viewStyle)
            {
                case HSL_VIEWSTYLE_RICHEDIT:
                    return EditorView;
                case HSL_VIEWSTYLE_THUMBNAILS:
                    return m_ThumbnailView;
                default:
                    return null;
            }
        }

        public Point GetScrollDevicePos(int pageIndex)
        {
            // Always returns the origin, whatever page index is passed.
            return new Point(0, 0);
        }

        public void OnIdle()
        {
            // Idle time is passed only to the thumbnail view.
            if (m_ThumbnailView != null)
            {
                m_ThumbnailView.OnIdle();
            }
        }

#region Resizing관련
        public bool OnEnterSizeMove()
        {
            // Returns false when no editor exists, otherwise the editor's answer.
            if (m_EditorView == null)
                return false;

            return m_EditorView.OnEnterSizeMove();
        }

        public void ResizingStarted()
        {
            if (m_EditorView != null)
                m_EditorView.ResizingStarted();
        }

        public void ResizingCompleted()
        {
            if (m_EditorView != null)
                m_EditorView.ResizingCompleted();
        }

        public void ResizingDelta()
        {
            if (m_EditorView != null)
                m_EditorView.ResizingDelta();
        }
#endregion

#region slide note-text view
        /// <summary>
        /// This layout has no note-text view: toggling does nothing and IsShowSlideNoteTextView
        /// always returns false.
        /// </summary>
        public void ToggleShowHideNoteTextView()
        {
        }

        public bool IsShowSlideNoteTextView()
        {
            return false;
        }
#endregion

#region drag & drop
        public void NotifyStartDrag()
        {
            // Drag notifications reach only the editor view.
            if (m_EditorView != null)
                m_EditorView.NotifyStartDrag();
        }

        public void NotifyEndDrag()
        {
            if (m_EditorView != null)
                m_EditorView.NotifyEndDrag();
        }
#endregion
        #endregion

        #region IHslThumbnailViewSite Members
        public void SetThumbnailSize(Size size)
        {
            // A zero or negative width from the thumbnail view is ignored, leaving the columns
            // unchanged.
            if (size.Width <= 0)
                return;

            // Star width equal to the pixel value, matched by column 1 below, e.g. a 1000 px grid
            // with a 5 px splitter and a 240 px request gives column 1 a star of 755.
            this.ColumnDefinitions[0].Width = new GridLength(size.Width, GridUnitType.Star);

            // When the request leaves no room for the editor, column 0 is still set, but column 1
            // and the stored ratio are left as they were.
            if (this.ActualWidth - this.ColumnDefinitions[0].Width.Value - this.GridSplitterThumbnail.ActualWidth > 0)
            {
                this.ColumnDefinitions[1].Width = new GridLength(this.ActualWidth - this.ColumnDefinitions[0].Width.Value - this.GridSplitterThumbnail.ActualWidth, GridUnitType.Star);
                double newestFixedUnit = this.ColumnDefinitions[0].Width.Value / this.ActualWidth * m_LayoutManager.NormalViewProperty.FixedUnit;
                m_LayoutManager.NormalViewProperty.SetRestoreVerticalRatio(m_LayoutManager.NormalViewProperty.IsOutlineIcon, newestFixedUnit, true);
            }
        }

        public void SetThumbnailMaxMinSize(double max, double min)
        {
            // The shared property recomputes its bounds from the current grid size, then column 0
            // takes them, so the splitter cannot drag outside them.
            m_LayoutManager.NormalViewProperty.UpdateThumbnailViewMaxMin(new Size(this.ActualWidth, this.ActualHeight), max, min);
            ColumnDefinitions[0].MaxWidth = GetVerticalMaxWidth();
            ColumnDefinitions[0].MinWidth = GetVerticalMinWidth();
        }

        #endregion

        #region private method
        void RegisterEvent()
        {
            this.Loaded += new System.Windows.RoutedEventHandler(HslMasterLayout_Loaded);

            // Handlers are attached with new delegates and removed in UnregisterEvent with equal
            // new delegates, which match by target and method.
            if (m_SnapButton != null)
                m_SnapButton.Restore += new HslLayoutExpandButton.ExpandButtonClick(SnapButton_Restore);

            if (ThumbnailViewPane != null)
                ThumbnailViewPane.SizeChanged += new SizeChangedEventHandler(ThumbnailViewPane_SizeChanged);


            if (workspaceManager != null)
            {
                workspaceManager.EdgeDragStart += new MouseEventHandler(workspaceManager_EdgeDragStart);
                workspaceManager.EdgeDragEnd += new MouseEventHandler(workspaceManager_EdgeDragEnd);
            }
        }

        void UnregisterEvent()
        {
            this.Loaded -= new System.Windows.RoutedEventHandler(HslMasterLayout_Loaded);

            if (m_SnapButton != null)
                m_SnapButton.Restore -= new HslLayoutExpandButton.ExpandButtonClick(SnapButton_Restore);

            if (ThumbnailViewPane != null)
                ThumbnailViewPane.SizeChanged -= new SizeChangedEventHandler(ThumbnailViewPane_SizeChanged);

            if (workspaceManager != null)
            {
                workspaceManager.EdgeDragStart -= new MouseEventHandler(workspaceManager_EdgeDragStart);
                workspaceManager.EdgeDragEnd -= new MouseEventHandler(workspaceManager_EdgeDragEnd);
            }
        }

        /// <summary>
        /// Returns the existing editor when one exists, so a repeated call does not create a second
        /// view.
        /// </summary>
        FrameworkElement CreateEditorViewHost()
        {
            if (m_EditorView == null)
                m_EditorView = new HslScrollView(m_LayoutManager.FrameProxy, HSL_VIEWSTYLE_RICHEDIT, Visibility.Hidden, Visibility.Collapsed, EditorViewPane.Margin, true);

            return m_EditorView;
        }

        FrameworkElement CreateThumbnailView()
        {
            if (m_ThumbnailView == null)
                m_ThumbnailView = new HslThumbnailMasterLayoutView(m_LayoutManager.FrameProxy, HSL_VIEWSTYLE_THUMBNAILS, this);

            // The pane holds the thumbnail view's View element, not the view object itself.
            return m_ThumbnailView.View;
        }

        void SaveViewProperty()
        {
            if (m_EditorView != null)
                m_EditorView.Serialize(true);

            if (m_ThumbnailView != null)
                m_ThumbnailView.Serialize(true);
        }

        void LoadViewProperty()
        {
            // Side region is rebuilt before the views read their saved properties.
            SetSideRegion(false);

            if (m_EditorView != null)
                m_EditorView.Serialize(false);

            if (m_ThumbnailView != null)
                m_ThumbnailView.Serialize(false);

            // After loading, the columns are laid out again from the loaded bar state and ratio.
            SetVerticalViewProperty();
        }

        void SetSideRegion(bool isAnimation)
        {
            // Passes the current bar state on, so minimized stays minimized and any other state is
            // laid out as restored.
            bool isMinimized = (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized) ? true : false;
            ShowThumbnailView(isMinimized, isAnimation);
        }

        void ShowThumbnailView(bool isMinimized, bool isAnimation)
        {
            // Inserts the thumbnail element, replacing any other element already in the pane.
            if (ThumbnailViewPane.Children.Count == 0)
                ThumbnailViewPane.Children.Add(CreateThumbnailView());
            else if (ThumbnailViewPane.Children[0] != m_ThumbnailView.View)
            {
                ThumbnailViewPane.Children.Clear();
                ThumbnailViewPane.Children.Add(CreateThumbnailView());
            }

            // Bounds come from the thumbnail view's widths at zoom factors 1.5 and 0.1; this also
            // undoes the fixed bounds SetMinimized puts on column 0.
            SetThumbnailMaxMinSize(m_ThumbnailView.GetZoomSize(1.5f).Width, m_ThumbnailView.GetZoomSize(0.1f).Width);
            SetColumnWidthRatio(isMinimized, isAnimation);
        }

        void SetVerticalViewProperty()
        {
            // Before the grid is measured ActualWidth is 0, so no widths are computed from it.
            if (ActualWidth == 0)
                return;

            switch (m_LayoutManager.NormalViewProperty.VerticalBarState)
            {
                case HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized:
                    // SetMinimized then overrides this width with the fixed snapper width.
                    this.ColumnDefinitions[0].Width = new GridLength(GetVerticalMinWidth(), GridUnitType.Star);
                    SetMinimized();
                    break;

                case HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized:
                    this.ColumnDefinitions[0].Width = new GridLength(GetVerticalMaxWidth(), GridUnitType.Star);
                    break;

                case HslNormalViewProperty.HslSplitterBarState.eSplitterRestored:
                    // Inverse of the ratio stored on drag end, e.g. width 1000, ratio 20,
                    // FixedUnit 100 gives 200, clamped to the thumbnail maximum.
                    this.ColumnDefinitions[0].Width = new GridLength(ActualWidth * GetRestoreVerticalRatio() / m_LayoutManager.NormalViewProperty.FixedUnit, GridUnitType.Star);
                    if (ColumnDefinitions[0].Width.Value > GetVerticalMaxWidth()) 
                        ColumnDefinitions[0].Width = new GridLength(GetVerticalMaxWidth(), GridUnitType.Star); 
                    break;
           }

            double tempWidth = ActualWidth - ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth;
            // The editor column never gets a negative star value when column 0 and the splitter
            // fill the grid.
            if (tempWidth < 0) tempWidth = 0.0f;

            this.ColumnDefinitions[1].Width = new GridLength(tempWidth, GridUnitType.Star);
        }

        double GetVerticalMaxWidth()
        {
            return m_LayoutManager.NormalViewProperty.ThumbnailViewMax;
        }

        double GetVerticalMinWidth()
        {
            return m_LayoutManager.NormalViewProperty.ThumbnailViewMin;
        }

        double GetRestoreVerticalRatio()
        {
            return m_LayoutManager.NormalViewProperty.RestoreVerticalRatio;
        }

        void SetColumnWidthRatio(bool isMinimized, bool isAnimation)
        {
            // An unmeasured grid is skipped, leaving the bar state as it was.
            if (ActualWidth == 0)
                return;

            double fixedRatio = 1.0f;
            if (isMinimized == true)
                fixedRatio = m_LayoutManager.NormalViewProperty.ThumbnailViewMin / this.ActualWidth * m_LayoutManager.NormalViewProperty.FixedUnit;
            else
            {
                fixedRatio = m_LayoutManager.NormalViewProperty.RestoreVerticalRatio;
            }

            // A zero ratio, such as one never stored, would collapse column 0, so the layout is
            // left unchanged.
            if (fixedRatio == 0)
                return;

            this.ColumnDefinitions[0].Width = new GridLength(this.ActualWidth * fixedRatio / m_LayoutManager.NormalViewProperty.FixedUnit, GridUnitType.Star);

            double tempWidth = this.ActualWidth - this.ColumnDefinitions[0].Width.Value - this.GridSplitterThumbnail.ActualWidth;
            if (tempWidth < 0) tempWidth = 0.0f;

            this.ColumnDefinitions[1].Width = new GridLength(tempWidth, GridUnitType.Star);

            // The bar state is set only after a width has been applied, so early returns leave the
            // old state.
            if (isMinimized == true)
                m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized;
            else 
                m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
        }

        void animation_Complate(object sender, EventArgs e)
        {
            // Gives the editor column the width left after column 0 and the splitter, with no
            // clamping at zero.
            this.ColumnDefinitions[1].Width = new GridLength(this.ActualWidth - this.ColumnDefinitions[0].Width.Value - this.GridSplitterThumbnail.ActualWidth, GridUnitType.Star);
        }

        void SetMinimized()
        {
            m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized;

            ThumbnailViewPane.Visibility = Visibility.Collapsed;
            SnapperPane.Visibility = Visibility.Visible;

            // MinWidth, MaxWidth and Width all equal the snapper width, so the splitter cannot
            // move column 0 until ShowThumbnailView sets new bounds on restore.
            ColumnDefinitions[0].MaxWidth = m_LayoutManager.NormalViewProperty.SideRegionMinWidth;
            ColumnDefinitions[0].MinWidth = m_LayoutManager.NormalViewProperty.SideRegionMinWidth;
            ColumnDefinitions[0].Width = new GridLength(m_LayoutManager.NormalViewProperty.SideRegionMinWidth);
            // With column 0 a fixed pixel width, one star gives the editor all the remaining
            // space.
            ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star); 
        }

        void SetRestore()
        {
            ThumbnailViewPane.Visibility = Visibility.Visible;
            SnapperPane.Visibility = Visibility.Collapsed;
            // State is set before SetSideRegion, which reads it to choose the restored layout
            // rather than the minimized one.
            m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;

            SetSideRegion(true);
        }

        void SetRTLView(bool isRTLView)
        {
            // Mirrors the whole grid, so for right-to-left views the thumbnail column sits on the
            // right.
            if (isRTLView)
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            else
                this.FlowDirection = System.Windows.FlowDirection.LeftToRight;
        }
        #endregion
    }
}

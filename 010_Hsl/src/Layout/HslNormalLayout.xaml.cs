/*
 * Arranges the normal editing layout: a side region that holds either a slide thumbnail view or an
 * outline view, and a right region split between the editor view and a slide notes view. Pane
 * sizes are kept as ratios in the layout manager's NormalViewProperty, scaled by its FixedUnit.
 * They are turned into star widths and heights whenever the layout is reset, loaded, resized or
 * activated, and written back after the user drags a splitter. Splitter bar states (minimized,
 * restored, maximized) are shared with that property object and decide whether the side region is
 * collapsed to the expand button and whether the notes row is hidden. Views are created lazily
 * when a pane is first filled. Resize and drag notifications are forwarded to the editor and notes
 * views so they can pause and resume work during a size change.
 */
using HslAppModule;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Hsl.View;
using Hsl.Define;
using Hnc.Controls;

namespace Hsl.Layout
{
    /// <summary>
    /// HslNormalLayout.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class HslNormalLayout : Grid, IHslViewLayout, IHslThumbnailViewSite, IDisposable
    {
        #region MemberVariable

        /// <summary>
        /// Source of the frame proxy used to build every view, and the owner of NormalViewProperty,
        /// where ratios, limits and splitter states are stored. It is set to null on disposal.
        /// </summary>
        private HslLayoutManager m_LayoutManager;
        
        /// <summary>
        /// Each view field stays null until the matching Create method is first called; those
        /// methods only build a view when its field is still null, so each view is built at most
        /// once per layout.
        /// </summary>
        private HslScrollView               m_EditorView;       //에디터형
        private HslThumbnailView            m_ThumbnailView;    //썸네일형

        /// <summary>
        /// The outline view and the thumbnail view take turns in ThumbnailViewPane; only one of
        /// them is a child of that pane at a time.
        /// </summary>
        private HslScrollView               m_OutlineView;      //아웃라인형
        private HslScrollView               m_NotesViewHost;     //슬라이드 노트형

        private HslLayoutExpandButton       m_SnapButton;       //썸네일 다시 열기 버튼
        /// <summary>
        /// Set by a splitter DragStarted handler and cleared by the first DragDelta or by
        /// DragCompleted, so size-move start notifications go out once per drag rather than on
        /// every delta. Both splitters share it.
        /// </summary>
        private bool                        isResizeDragStarted = false;

        /// <summary>
        /// Its EdgeDragStart and EdgeDragEnd events are hooked in RegisterEvent, so it must be
        /// passed in before that call runs.
        /// </summary>
        public Hnc.Controls.Manager.WorkspaceManager m_WorkspaceManager;
        #endregion MemberVariable

        #region Property

        //에디터형
        public HslScrollView EditorView
        {
            get { return m_EditorView; }
        }


        //썸네일형
        public HslThumbnailView ThumbnailView
        {
            get { return m_ThumbnailView; }
        }

        //개요형
        public HslScrollView OutlineView
        {
            get { return m_OutlineView; }
        }

        //슬라이드 노트형
        public HslScrollView NotesViewHost
        {
            get { return m_NotesViewHost; }
        }

        #endregion Property


        #region constructor / destructor
        /// <summary>
        /// Assigns the managers and builds the expand button before RegisterEvent runs, because
        /// that method subscribes to the button's Restore event and the workspace manager's
        /// edge-drag events and skips whichever is null.
        /// </summary>
        public HslNormalLayout(HslLayoutManager layoutManager, Hnc.Controls.Manager.WorkspaceManager workspaceManager)
        {
            InitializeComponent();

            m_LayoutManager = layoutManager;

            m_WorkspaceManager = workspaceManager;
            m_SnapButton = new HslLayoutExpandButton();
            // The Canvas.Top attached property only has an effect when the parent panel is a
            // Canvas; here it pins the expand button to the top edge of SnapperPane.
            Canvas.SetTop(m_SnapButton, 0);

            SnapperPane.Children.Add(m_SnapButton);

            //Event 연결
            RegisterEvent();
        }

        /// <summary>
        /// Guards Dispose so that the teardown below runs once; any later call returns at once.
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// Public entry point; it always disposes managed members by passing true.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Events are detached first, then the panes are emptied so each view is removed from the
        /// visual tree before it is disposed and its field cleared.
        /// </summary>
        void Dispose(bool disposing)
        {
            //Check to see if Dispose has already been called.

            if (this.disposed)
                return;

            // If disposing equals true, dispose all managed
            // and unmanaged resources.
            if (disposing)
            {
                // Unsubscribing here, while m_SnapButton and m_WorkspaceManager are still set, is
                // required, because UnregisterEvent only detaches from objects that are not null.
                UnregisterEvent();

                m_LayoutManager = null;

                //editor
                EditorViewPane.Children.Clear();

                //Thumbnail
                ThumbnailViewPane.Children.Clear();

                //Note View
                NoteView.Children.Clear();

                //SnapName
                if (m_SnapButton != null)
                {
                    m_SnapButton.Dispose();
                    m_SnapButton = null;
                }

                //editor
                if (m_EditorView != null)
                {
                    m_EditorView.Dispose();
                    m_EditorView = null;
                }

                //Thumbnail
                if (m_ThumbnailView != null)
                {
                    m_ThumbnailView.Dispose();
                    m_ThumbnailView = null;
                }

                //outline
                if (m_OutlineView != null)
                {
                    m_OutlineView.Dispose();
                    m_OutlineView = null;
                }

                //NotesView
                if (m_NotesViewHost != null)
                {
                    m_NotesViewHost.Dispose();
                    m_NotesViewHost = null;
                }
            }

            // Note disposing has been done.
            disposed = true;
        }
        #endregion constructor / destructor


        #region Event
        //로늗드 완료시
        private void HslNormalLayout_Loaded(object sender, RoutedEventArgs e)
        {
            // Once the control has loaded, keyboard focus goes to the editor view, if it has been
            // created.
            SetFocusMainView();
        }


        //썸네일 다시 열기 버튼을 눌렀을 경우
        private void SnapButton_Restore()
        {
            //썸네일/개요 뷰 활성화
            RestoreThumbnailView();
        }


        //Thumbnail 뷰가 리사이징 되었을 경우
        private void ThumbnailViewPane_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            //리사이징시 데이터 동기화
            if (GridSplitterThumbnail.IsDragging == false && m_ThumbnailView != null)
                m_ThumbnailView.UpdateThumbnailSize();
        }
        #endregion Event

        #region IHslLayout 멤버

        /// <summary>
        /// Fills each empty pane once: the editor goes into EditorViewPane, the thumbnail view into
        /// the side pane, and the notes host into NoteView. Panes that already have children are
        /// left as they are, so calling this again does nothing.
        /// </summary>
        public void InitLayout()
        {
            if (EditorViewPane.Children.Count == 0)
            {
                EditorViewPane.Children.Add(CreateEditorViewHost());
                EditorViewPane.Children[0].Visibility = Visibility.Visible;
            }

            if (ThumbnailViewPane.Children.Count == 0)
            {
                //썸네일 초기화
                ShowThumbnailView(false, false);
                // ShowThumbnailView always adds the thumbnail view to the empty pane here,
                // whatever the outline setting is. A later SetSideRegion call swaps in the outline
                // view when the thumbnail view is not the one chosen.
                ThumbnailViewPane.Children[0].Visibility = Visibility.Visible;
            }

            if (NoteView.Children.Count == 0)
            {
                //비고 초기화
                NoteView.Children.Add(CreateNotesViewHost());
                NoteView.Children[0].Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// The minimized flag must be read before SetSideRegion, because SetColumnWidthRatio
        /// rewrites VerticalBarState to either Minimized or Restored. A stored Maximized state
        /// therefore becomes Restored here.
        /// </summary>
        public void ResetLayout()
        {
            // The sizes are reapplied from the stored ratios first, then the pane is collapsed
            // or reopened, and the thumbnail view is reset last.
            bool isMinimized = (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized) ? true : false;

            //측면 영역 상태 - 축소일 경우 열려있을때의 사이즈
            SetSideRegion(false);

            //측면 영역 상태 - 축소, 확대 상태
            if (isMinimized == true)
                SetMinimized();
            else
                RestoreThumbnailView();

            //비고 영역 상태 
            SetRowHeightRatio(false);

            //썸네일/개요뷰 리셋
            if (m_ThumbnailView != null)
                m_ThumbnailView.ResetView();
        }

        //활성 개체 차단
        public bool CloseActiveObject()
        {
            // Returns false when the editor view has not been created; otherwise the editor's own
            // result is returned.
            if (m_EditorView == null)
                return false;

            return m_EditorView.CloseActiveObject();
        }

        //레이아웃 연결시 활성화되있지 않는 부문 업데이트 처리
        public void SetActiveLayout(bool isRTLView)
        {
            // Hides the thumbnail view and resets its scroll position. RestoreThumbnailView then
            // sets the side bar state to Restored, so the side region always reopens when this
            // layout becomes active.
            if (ThumbnailView != null)
            {
                ThumbnailView.Hide();
                ThumbnailView.ResetScrollPos();
            }
            RestoreThumbnailView();

            // Applies the side region a second time now that the state is Restored. It chooses
            // thumbnail or outline from IsOutlineIcon and sizes column 0 from the stored restore
            // ratio.
            SetSideRegion(true);

            //ActiveView FocusSet
            if (m_EditorView != null)
            {
                m_EditorView.SetFocus();
                // The ruler is shown or hidden from the frame's current ruler setting each time
                // the layout is activated.
                m_EditorView.VisibleRuler(m_LayoutManager.FrameProxy.IsUseRuler());
            }

            //RTL View Setting
            SetRTLView(isRTLView);

            return;
        }

        /// <summary>
        /// Refreshes only the ruler visibility and flow direction; pane sizes and view contents are
        /// left untouched.
        /// </summary>
        public void UpdateLayoutFrame(bool isRTLView)
        {
            //Ruler 표시여부
            if (m_EditorView != null)
                m_EditorView.VisibleRuler(m_LayoutManager.FrameProxy.IsUseRuler());

            //RTL View Setting
            SetRTLView(isRTLView);

            return;
        }

        /// <summary>
        /// Re-reads the side region's width limits for the current mode, then recomputes column
        /// widths from the stored bar state and ratio.
        /// </summary>
        public void UpdateSizeLayout()
        {
            //슬라이드 축소판 Max / Min
            ViewLayout.ColumnDefinitions[0].MaxWidth = GetVerticalMaxWidth();
            ViewLayout.ColumnDefinitions[0].MinWidth = GetVerticalMinWidth();

            //측면 영역 상태
            SetVerticalViewProperty();
        }

        //리사이징 되었을 경우의 데이터 보정
        public void SetThumbnailViewWidth(double width)
        {
            // Converts a pixel width into a ratio on the FixedUnit scale. For example, a width of
            // 300 in a layout 1200 wide with FixedUnit 1000 stores 250; SetColumnWidthRatio then
            // turns it back into 1200 * 250 / 1000 = 300.
            double nRestoreRatio = (width / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
            m_LayoutManager.NormalViewProperty.SetRestoreVerticalRatio(m_LayoutManager.NormalViewProperty.IsOutlineIcon, nRestoreRatio, true);

            //측면 영역의 폭의 비율을 설정한다.
            SetColumnWidthRatio(false, false);
        }
        #endregion IHslLayout 멤버

        #region public Method
        //Main View Focus Set
        public void SetFocusMainView()
        {
            if (m_EditorView == null)
                return;

            m_EditorView.SetFocus();
        }

        //활성화 개체에 따라 Focus Set
        public void SetFocusActiveView()
        {
            // Does nothing when the layout manager or its frame proxy is missing, and does nothing
            // when the view matching the active view style has not been created.
            if (m_LayoutManager == null)
                return;

            if (m_LayoutManager.FrameProxy == null)
                return;

            // Any view style other than the four listed matches no case, so focus stays where it
            // was.
            switch (m_LayoutManager.FrameProxy.GetActiveViewStyle())
            {
                case HslCommonDef.HSL_FRAMEVIEWTYPE_EDITOR:
                    if (EditorView == null)
                        break;
                    EditorView.SetFocus();
                    break;

                case HslCommonDef.HSL_FRAMEVIEWTYPE_THUMB:
                    if (ThumbnailView == null)
                        break;
                    ThumbnailView.SetFocus();
                    break;

                case HslCommonDef.HSL_FRAMEVIEWTYPE_NOTES:
                    if (NotesViewHost == null)
                        break;
                    NotesViewHost.SetFocus();
                    break;

                case HslCommonDef.HSL_FRAMEVIEWTYPE_OUTLINE:
                    if (OutlineView == null)
                        break;
                    OutlineView.SetFocus();
                    break;
            }

            return;
        }

        //직렬화
        public void Serialize(bool isSave)
        {
            // True saves each view's properties and false loads them; loading also reapplies the
            // side and notes region sizes.
            if (isSave)
                SaveViewProperty();
            else
                LoadViewProperty();
        }

        //레이아웃 복구여부 - 편집창이 열렸을 경우
        public bool IsRestoreLayout()
        {
            //비노트식
            if (m_LayoutManager.NormalViewProperty.HorizontalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized)
                return true;

            //사이드식
            if (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized)
                return true;

            // Returns true when the notes row is hidden (horizontal bar maximized) or when the
            // side region is collapsed (vertical bar minimized); RestoreLayout reopens both.
            return false;
        }
        //레이아웃 복구 - 편집창이 열렸을 경우
        public void RestoreLayout()
        {
            //비노트식
            RestoreThumbnailView();

            //사이드식
            RestoreNotesView();
        }
        //Media Control 해제
        public void DestroyMediaController()
        {
            if (m_EditorView != null)
                m_EditorView.DestroyMediaController();
        }

        //Resize Control
        public void InvalidateView()
        {
            // Only the editor, outline and notes views are invalidated; the thumbnail view is not
            // called here.
            if (m_EditorView != null)
                m_EditorView.InvalidateView();

            if (m_OutlineView != null)
                m_OutlineView.InvalidateView();

            if (m_NotesViewHost != null)
                m_NotesViewHost.InvalidateView();
        }

        //편집창
        public void SetFocusNextView()
        {
            // Moves focus forward in the cycle side view → editor → notes → side view, where the
            // side view is the thumbnail view when IsOutlineIcon is true and the outline view
            // otherwise. Nothing changes when none of these has focus.
            if (EditorView.IsFocused)
                NotesViewHost.SetFocus();
            else if (NotesViewHost.IsFocused)
            {
                // From the notes view, focus moves to whichever side view is currently in use.
                if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                    ThumbnailView.SetFocus();
                else
                    OutlineView.SetFocus();
            }
            else
            {
                if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                {
                    if (ThumbnailView.IsFocused == true)
                        EditorView.SetFocus();
                }
                else
                {
                    if (OutlineView.IsFocused == true)
                        EditorView.SetFocus();
                }
            }
        }

        //편집창
        public void SetFocusPrevView()
        {
            // Moves focus the opposite way from SetFocusNextView: editor → side view → notes →
            // editor.
            if (EditorView.IsFocused == true)
            {
                if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                    ThumbnailView.SetFocus();
                else
                    OutlineView.SetFocus();
            }
            else if (NotesViewHost.IsFocused == true)
                EditorView.SetFocus();
            else
            {
                if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                {
                    if (ThumbnailView.IsFocused == true)
                        NotesViewHost.SetFocus();
                }
                else
                {
                    if (OutlineView.IsFocused == true)
                        NotesViewHost.SetFocus();
                }
            }
        }
        #endregion public Method

        #region IHslLayout 멤버

        //원하는 View 얻기
        public object GetView(int viewStyle)
        {
            //지정된 뷰요청이 있는지 확인한다.
            switch (viewStyle)
            {
                // Maps a frame view type constant to its view. The result is null for an unknown
                // type or for a view that has not been created yet.
                case HslCommonDef.HSL_FRAMEVIEWTYPE_EDITOR:
                    return EditorView;
                case HslCommonDef.HSL_FRAMEVIEWTYPE_THUMB:
                    return ThumbnailView;
                case HslCommonDef.HSL_FRAMEVIEWTYPE_NOTES:
                    return NotesViewHost;
                case HslCommonDef.HSL_FRAMEVIEWTYPE_OUTLINE:
                    return OutlineView;
                default:
                    return null;
            }
        }

        public System.Windows.Point GetScrollDevicePos(int pageIndex)
        {
            // When there is no editor view, a default Point at (0, 0) is returned.
            if (EditorView == null)
                return new System.Windows.Point();

            return EditorView.GetScrollDevicePos(pageIndex);
        }

        public void OnIdle()
        {
            // Only the thumbnail view receives idle processing from this layout.
            if (m_ThumbnailView != null)
                m_ThumbnailView.OnIdle();
        }

        /// <summary>
        /// Forwards the start of a size or move to the editor and notes views. It returns true
        /// whether or not either view exists.
        /// </summary>
        public bool OnEnterSizeMove()
        {
            if (m_EditorView != null)
                m_EditorView.OnEnterSizeMove();

            if (m_NotesViewHost != null)
                m_NotesViewHost.OnEnterSizeMove();

            return true;
        }

        /// <summary>
        /// This method and the two that follow forward the resize lifecycle (started, delta,
        /// completed) to the editor and notes views only, skipping any view that has not been
        /// created.
        /// </summary>
        public void ResizingStarted()
        {
            if (m_EditorView != null)
                m_EditorView.ResizingStarted();

            if (m_NotesViewHost != null)
                m_NotesViewHost.ResizingStarted();
        }

        public void ResizingCompleted()
        {
            if (m_EditorView != null)
                m_EditorView.ResizingCompleted();

            if (m_NotesViewHost != null)
                m_NotesViewHost.ResizingCompleted();
        }

        public void ResizingDelta()
        {
            if (m_EditorView != null)
                m_EditorView.ResizingDelta();

            if (m_NotesViewHost != null)
                m_NotesViewHost.ResizingDelta();
        }
        #endregion //IHslLayout 멤버

        #region Note Text View
        // <!-- Note Text View START
        //노트뷰 토글
        public void ToggleShowHideNoteTextView()
        {
            // Toggles on the horizontal bar state: a shown notes row is hidden by maximizing the
            // editor row, and a hidden one is restored from the stored ratio.
            if (IsShowSlideNoteTextView() == true)
                HideNotesView();
            else
                RestoreNotesView();
        }

        //노트를 보여줄 것인지를 판단한다.
        public bool IsShowSlideNoteTextView()
        {
            // The notes row is treated as hidden only in the Maximized state; Minimized and
            // Restored both count as shown.
            if (m_LayoutManager.NormalViewProperty.HorizontalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized)
                return false;

            return true;
        }

        // Note Text View END -->
        #endregion Note Text View


        #region Drag & Drop -> Auto Scroll 관련 (Min/Max 수정시 발생 문제)

        public void NotifyStartDrag()
        {
            // Drag start and drag end are passed to the editor and notes views so they can handle
            // auto scroll while a drag is in progress.
            if (m_EditorView != null)
                m_EditorView.NotifyStartDrag();

            if (m_NotesViewHost != null)
                m_NotesViewHost.NotifyStartDrag();
        }

        public void NotifyEndDrag()
        {
            if (m_EditorView != null)
                m_EditorView.NotifyEndDrag();

            if (m_NotesViewHost != null)
                m_NotesViewHost.NotifyEndDrag();
        }
        #endregion Drag & Drop -> Auto Scroll 관련 (Min/Max 수정시 발생 문제)

        /// <summary>
        /// 썸네일 뷰어의 폭을 계산한다.
        /// </summary>
        /// <param name="size"></param>
        public void SetThumbnailSize(Size size)
        {
            // A width of zero or less leaves the layout unchanged. Otherwise column 0 gets the
            // width as a star value, and column 1 gets the rest of the layout width minus the
            // splitter.
            if (size.Width > 0)
            {
                ViewLayout.ColumnDefinitions[0].Width = new GridLength(size.Width, GridUnitType.Star);
                // The remainder and the stored ratio are only updated when the remainder is
                // positive. For example, with a layout 1000 wide, a splitter 5 wide and a
                // requested width 995, column 0 changes but column 1 and the stored ratio do not.
                if (this.ActualWidth - ViewLayout.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth > 0)
                {
                    ViewLayout.ColumnDefinitions[1].Width = new GridLength(this.ActualWidth - ViewLayout.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth, GridUnitType.Star);
                    // Stores the new side width as a FixedUnit-scaled ratio for the current mode,
                    // so later resets reproduce this width.
                    double restoreRatio = (ViewLayout.ColumnDefinitions[0].Width.Value / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
                    m_LayoutManager.NormalViewProperty.SetRestoreVerticalRatio(m_LayoutManager.NormalViewProperty.IsOutlineIcon, restoreRatio, true);
                }
            }
        }

        /// <summary>
        /// 슬라이드 축소판의 최대,최소 폭을 설정한다.
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public void SetThumbnailMaxMinSize(double max, double min)
        {
            // The property object recomputes its thumbnail limits from the current layout size and
            // the given maximum and minimum. The column constraints are then re-read for whichever
            // mode, thumbnail or outline, is active.
            m_LayoutManager.NormalViewProperty.UpdateThumbnailViewMaxMin(new Size(this.ActualWidth, this.ActualHeight), max, min);
            
            ViewLayout.ColumnDefinitions[0].MaxWidth = GetVerticalMaxWidth();
            ViewLayout.ColumnDefinitions[0].MinWidth = GetVerticalMinWidth();
        }

        #region private Method
        /// <summary>
        /// Hooks up the Loaded focus handler, the expand button's Restore event, pane size changes
        /// and workspace edge drags; each source that is null is skipped.
        /// </summary>
        private void RegisterEvent()
        {
            this.Loaded += new RoutedEventHandler(HslNormalLayout_Loaded);

            if (m_SnapButton != null)
                m_SnapButton.Restore += new HslLayoutExpandButton.ExpandButtonClick(SnapButton_Restore);

            if (ThumbnailViewPane != null)
                ThumbnailViewPane.SizeChanged += new SizeChangedEventHandler(ThumbnailViewPane_SizeChanged);

            if (RightViewPane != null)
                RightViewPane.SizeChanged += new SizeChangedEventHandler(RightViewPane_SizeChanged);

            if (m_WorkspaceManager != null)
            {
                m_WorkspaceManager.EdgeDragStart += new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragStart);
                m_WorkspaceManager.EdgeDragEnd += new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragEnd);
            }
        }

        /// <summary>
        /// Removing handlers through new delegate instances works because C# delegates compare
        /// equal when they share the same target and method.
        /// </summary>
        private void UnregisterEvent()
        {
            this.Loaded -= new RoutedEventHandler(HslNormalLayout_Loaded);

            if (m_SnapButton != null)
                m_SnapButton.Restore -= new HslLayoutExpandButton.ExpandButtonClick(SnapButton_Restore);

            if (ThumbnailViewPane != null)
                ThumbnailViewPane.SizeChanged -= new SizeChangedEventHandler(ThumbnailViewPane_SizeChanged);

            if ( RightViewPane != null )
                RightViewPane.SizeChanged -= new SizeChangedEventHandler(RightViewPane_SizeChanged);

            if (m_WorkspaceManager != null)
            {
                m_WorkspaceManager.EdgeDragStart -= new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragStart);
                m_WorkspaceManager.EdgeDragEnd -= new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragEnd);
            }
        }



        /// <summary>
        /// The editor view is built with the EditorViewPane margin; InitLayout later makes the
        /// pane's child visible.
        /// </summary>
        private FrameworkElement CreateEditorViewHost()
        {
            if (m_EditorView == null)
                m_EditorView = new HslScrollView(m_LayoutManager.FrameProxy, HslCommonDef.HSL_FRAMEVIEWTYPE_EDITOR, Visibility.Hidden, Visibility.Collapsed, EditorViewPane.Margin, true);

            return m_EditorView;
        }

        /// <summary>
        /// The pane holds the thumbnail view's View element, not the HslThumbnailView object. This
        /// layout passes itself as the view's site.
        /// </summary>
        private FrameworkElement CreateThumbnailView()
        {
            if (m_ThumbnailView == null)
                m_ThumbnailView = new HslThumbnailView(m_LayoutManager.FrameProxy, HslCommonDef.HSL_FRAMEVIEWTYPE_THUMB, this);

            return m_ThumbnailView.View;
        }

        /// <summary>
        /// The outline host is built with the thumbnail pane's margin, since it is shown in that
        /// same pane.
        /// </summary>
        private FrameworkElement CreateOutlineViewHost()
        {
            if (m_OutlineView == null)
                m_OutlineView = new HslScrollView(m_LayoutManager.FrameProxy, HslCommonDef.HSL_FRAMEVIEWTYPE_OUTLINE, Visibility.Collapsed, Visibility.Collapsed, ThumbnailViewPane.Margin, false);

            return m_OutlineView;
        }

        /// <summary>
        /// The notes host is built with the NoteView margin and lives in NoteView for the life of
        /// the layout.
        /// </summary>
        private FrameworkElement CreateNotesViewHost()
        {
            if (m_NotesViewHost == null)
                m_NotesViewHost = new HslScrollView(m_LayoutManager.FrameProxy, HslCommonDef.HSL_FRAMEVIEWTYPE_NOTES, Visibility.Visible, Visibility.Collapsed, NoteView.Margin, false);

            return m_NotesViewHost;
        }

        //Save View Property
        private void SaveViewProperty()
        {
            // Each view that exists saves its own properties; views never created are skipped.
            if (m_EditorView != null)
                m_EditorView.Serialize(true);

            if (m_ThumbnailView != null)
                m_ThumbnailView.Serialize(true);

            if (m_OutlineView != null)
                m_OutlineView.Serialize(true);

            if (m_NotesViewHost != null)
                m_NotesViewHost.Serialize(true);
        }

        //Load View Property
        private void LoadViewProperty()
        {
            // The side pane content is settled first, so the correct view is in place before the
            // views load their properties. The column and row sizes are reapplied after loading.
            SetSideRegion(false);

            if (m_EditorView != null)
                m_EditorView.Serialize(false);

            if (m_ThumbnailView != null)
                m_ThumbnailView.Serialize(false);

            if (m_OutlineView != null)
                m_OutlineView.Serialize(false);

            if (m_NotesViewHost != null)
                m_NotesViewHost.Serialize(false);

            // Columns are sized before rows; SetHorizontalViewProperty reads RightViewPane's
            // current height.
            SetVerticalViewProperty();
            SetHorizontalViewProperty();
        }

        //측면 영역 설정
        private void SetSideRegion(bool isAnimation)
        {
            // Chooses the side view from IsOutlineIcon, where true means the thumbnail view, and
            // passes whether the stored vertical state is Minimized so the column is sized to
            // match.
            bool isMinimized = (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized) ? true : false;

            if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                ShowThumbnailView(isMinimized, isAnimation);
            else
                ShowOutlineView(isMinimized, isAnimation);
        }

        //비고영역 설정
        private void SetNotesRegion(bool isAnimation)
        {
            // Applies the stored notes state to the row heights. It then calls the application
            // framework's Update with code 8 and false, as the notes splitter's DragCompleted
            // handler also does.
            bool isMaximized = (m_LayoutManager.NormalViewProperty.HorizontalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized) ? true : false;
            SetRowHeightRatio(isMaximized);
            ( (Framework)HslApp.Framework ).Update( 8, false );
        }

        private void ShowOutlineView(bool isMinimized, bool isAnimation)
        {
            if (m_SnapButton != null)
                m_SnapButton.SetOutline(true);

            // An empty pane receives the outline host directly. A pane holding anything else is
            // cleared first, so only the outline host remains.
            if (ThumbnailViewPane.Children.Count == 0)
                ThumbnailViewPane.Children.Add(CreateOutlineViewHost());
            else
            {
                if (ThumbnailViewPane.Children[0] != m_OutlineView)
                {
                    ThumbnailViewPane.Children.Clear();
                    ThumbnailViewPane.Children.Add(CreateOutlineViewHost());
                }
            }

            // The side column limits are switched to the outline limits before the width is
            // applied, so the new width is clamped by the right bounds.
            ViewLayout.ColumnDefinitions[0].MaxWidth = GetVerticalMaxWidth();
            ViewLayout.ColumnDefinitions[0].MinWidth = GetVerticalMinWidth();

            SetColumnWidthRatio(isMinimized, isAnimation);
        }

        private void ShowThumbnailView(bool isMinimized, bool isAnimation)
        {
            if (m_SnapButton != null)
                m_SnapButton.SetOutline(false);

            // This mirrors ShowOutlineView, but compares the pane's child against the thumbnail
            // view's View element.
            if (ThumbnailViewPane.Children.Count == 0)
                ThumbnailViewPane.Children.Add(CreateThumbnailView());
            else
            {
                if (ThumbnailViewPane.Children[0] != m_ThumbnailView.View)
                {
                    ThumbnailViewPane.Children.Clear();
                    ThumbnailViewPane.Children.Add(CreateThumbnailView());
                }
            }
            //슬라이드 축소판 사이즈 계산
            SetThumbnailMaxMinSize(m_ThumbnailView.GetZoomSize(1.5f).Width, m_ThumbnailView.GetZoomSize(0.1f).Width);

            // The max and min are measured from the thumbnail zoom sizes at 1.5 and 0.1 and set
            // before sizing, so column 0 is constrained by the current thumbnail limits.
            SetColumnWidthRatio(isMinimized, isAnimation);
        }

        //측면 영역 속성 값 설정하기.
        private void SetVerticalViewProperty()
        {
            // Returns without change before the first layout pass, when ActualWidth is 0, because
            // every width below is scaled by ActualWidth.
            if (ActualWidth == 0)
                return;

            switch (m_LayoutManager.NormalViewProperty.VerticalBarState)
            {
                case HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized:
                    // In the minimized case the star width is set first, but SetMinimized then
                    // replaces it with a fixed pixel width of SideRegionMinWidth.
                    ViewLayout.ColumnDefinitions[0].Width = new GridLength(GetVerticalMinWidth(), GridUnitType.Star);
                    SetMinimized();
                    break;
                case HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized:
                    ViewLayout.ColumnDefinitions[0].Width = new GridLength(GetVerticalMaxWidth(), GridUnitType.Star);
                    break;
                case HslNormalViewProperty.HslSplitterBarState.eSplitterRestored:
                    // Restored width is ActualWidth * ratio / FixedUnit, capped at the mode's
                    // maximum. For example, 1200 * 250 / 1000 = 300 is kept if the maximum is 400,
                    // but would become 400 if the ratio gave 500.
                    ViewLayout.ColumnDefinitions[0].Width = new GridLength(ActualWidth * GetRestoreVerticalRatio() / m_LayoutManager.NormalViewProperty.FixedUnit, GridUnitType.Star);

                    if (ViewLayout.ColumnDefinitions[0].Width.Value > GetVerticalMaxWidth())
                        ViewLayout.ColumnDefinitions[0].Width = new GridLength(GetVerticalMaxWidth(), GridUnitType.Star);
                    break;
            }

            // Column 1 receives the rest of the width after the side column and the splitter,
            // floored at 0. Because both columns use star values sized in pixels, their
            // proportions match those pixel widths.
            double restoreViewer = this.ActualWidth - ViewLayout.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth;
            if (restoreViewer < 0) restoreViewer = 0;
            ViewLayout.ColumnDefinitions[1].Width = new GridLength(restoreViewer, GridUnitType.Star);
        }

        //비고 영역 속성 값 설정하기.
        private void SetHorizontalViewProperty()
        {
            // The editor row's minimum height is always refreshed from the current layout height
            // before the state is applied.
            RightViewPane.RowDefinitions[0].MinHeight = GetHorizontalMinHeight();

            switch (m_LayoutManager.NormalViewProperty.HorizontalBarState)
            {
                case HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized:
                    RightViewPane.RowDefinitions[0].Height = new GridLength(GetHorizontalMinHeight(), GridUnitType.Star);
                    break;
                case HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized:
                    RightViewPane.RowDefinitions[0].Height = new GridLength(this.ActualHeight, GridUnitType.Star);
                    break;
                case HslNormalViewProperty.HslSplitterBarState.eSplitterRestored:
                    // The restored height is scaled by RightViewPane's height, not by this
                    // control's height as in SetRowHeightRatio.
                    RightViewPane.RowDefinitions[0].Height = new GridLength(RightViewPane.ActualHeight * GetRestoreHorizontalRatio() / m_LayoutManager.NormalViewProperty.FixedUnit, GridUnitType.Star);
                    break;
            }

            // The notes row gets whatever height remains in RightViewPane after the editor row;
            // the notes splitter's height is not subtracted here.
            RightViewPane.RowDefinitions[1].Height = new GridLength(RightViewPane.ActualHeight - RightViewPane.RowDefinitions[0].Height.Value, GridUnitType.Star);
        }

        //측면 영역 Property - Max
        private double GetVerticalMaxWidth()
        {
            // The thumbnail limits apply when IsOutlineIcon is true and the outline limits apply
            // otherwise, matching the choice made in SetSideRegion.
            if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                return m_LayoutManager.NormalViewProperty.ThumbnailViewMax;
            else
                return m_LayoutManager.NormalViewProperty.OutlineViewMax;
        }

        //측면 영역 Property - Min
        private double GetVerticalMinWidth()
        {
            if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                return m_LayoutManager.NormalViewProperty.ThumbnailViewMin;
            else
                return m_LayoutManager.NormalViewProperty.OutlineViewMin;
        }

        //높이 영역 Property - Max
        private double GetHorizontalMaxHeight()
        {
            // A FixedUnit-scaled ratio of the layout height. For example, a height of 800 with
            // NoteTextViewMaxRatio 900 and FixedUnit 1000 gives 720.
            return this.ActualHeight * m_LayoutManager.NormalViewProperty.NoteTextViewMaxRatio / m_LayoutManager.NormalViewProperty.FixedUnit;
        }

        //높이 영역 Property - Min
        private double GetHorizontalMinHeight()
        {
            return this.ActualHeight * m_LayoutManager.NormalViewProperty.NoteTextViewMinRatio / m_LayoutManager.NormalViewProperty.FixedUnit;
        }

        //측면 영역 Property - Ratio
        private double GetRestoreVerticalRatio()
        {
            // The thumbnail and outline modes each keep their own restore ratio, so switching
            // modes returns each view to its own last width.
            if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                return m_LayoutManager.NormalViewProperty.RestoreVerticalRatio;
            else
                return m_LayoutManager.NormalViewProperty.RestoreVerticalOutlineRatio;
        }

        //높이 영역 Property - Ratio
        private double GetRestoreHorizontalRatio()
        {
            return m_LayoutManager.NormalViewProperty.RestoreHorizontalRatio;
        }

        //측면 영역 폭 설정
        private void SetColumnWidthRatio(bool isMinimized, bool isAnimation)
        {
            // Returns before layout has a width. When minimized, the ratio is built from the
            // mode's minimum width; otherwise the stored restore ratio is used.
            if (this.ActualWidth == 0)
                return;

            double restoreRatio = 1;

            if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
            {
                // Minimizing converts the minimum width into a ratio and back again. For example,
                // with a minimum of 120, a width of 1200 and FixedUnit 1000, the ratio is 100 and
                // the width comes back as 120.
                if (isMinimized == true)
                    restoreRatio = (m_LayoutManager.NormalViewProperty.ThumbnailViewMin / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
                else
                    restoreRatio = m_LayoutManager.NormalViewProperty.RestoreVerticalRatio;
            }
            else
            {
                if (isMinimized == true)
                    restoreRatio = (m_LayoutManager.NormalViewProperty.OutlineViewMin / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
                else
                    restoreRatio = m_LayoutManager.NormalViewProperty.RestoreVerticalOutlineRatio;
            }

            // A stored ratio of 0 leaves both columns and the bar state untouched.
            if (restoreRatio == 0)
                return;

            // The ratio is turned back into pixels on the current width, so the side region keeps
            // its share of the window as the window grows or shrinks.
            ViewLayout.ColumnDefinitions[0].Width = new GridLength(this.ActualWidth * restoreRatio / m_LayoutManager.NormalViewProperty.FixedUnit, GridUnitType.Star);

            double restoreViewer = this.ActualWidth - ViewLayout.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth;
            if (restoreViewer < 0) restoreViewer = 0;
            ViewLayout.ColumnDefinitions[1].Width = new GridLength(restoreViewer, GridUnitType.Star);


            // Sets the bar state to Minimized or Restored only; a Maximized state is never kept by
            // this method.
            if (isMinimized == true)
                m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized;
            else
                m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
        }

        //비고 영역 높이 설정
        private void SetRowHeightRatio(bool isMaximized)
        {
            // Returns before layout has a height. Maximized gives the editor row the full layout
            // height; otherwise the row height comes from the stored horizontal ratio.
            if (ActualHeight == 0)
                return;

            double restoreRatio;
            if (isMaximized == true)
            {
                // With the editor row at full height, the remainder below becomes 0 after
                // flooring, so the notes row collapses.
                RightViewPane.RowDefinitions[0].Height = new GridLength(this.ActualHeight, GridUnitType.Star);
            }
            else
            {
                restoreRatio = m_LayoutManager.NormalViewProperty.RestoreHorizontalRatio;

                RightViewPane.RowDefinitions[0].Height = new GridLength((double)(this.ActualHeight * restoreRatio / m_LayoutManager.NormalViewProperty.FixedUnit), GridUnitType.Star);
            }

            // The notes row gets the rest of the height after the editor row and the notes
            // splitter, floored at 0.
            double restoreViewer = this.ActualHeight - RightViewPane.RowDefinitions[0].Height.Value - GridSplitterNotes.ActualHeight;
            if (restoreViewer < 0) restoreViewer = 0;

            RightViewPane.RowDefinitions[1].Height = new GridLength((double)(restoreViewer), GridUnitType.Star);

            // The horizontal state is written back to match the sizes just applied.
            if (isMaximized == true)
                m_LayoutManager.NormalViewProperty.HorizontalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized;
            else
                m_LayoutManager.NormalViewProperty.HorizontalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
        }

        //SnapName Mode
        private void SetMinimized()
        {
            // Collapses the side view and shows SnapperPane, where the expand button sits.
            m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized;

            ThumbnailViewPane.Visibility = System.Windows.Visibility.Collapsed;
            SnapperPane.Visibility = System.Windows.Visibility.Visible;

            // Setting MaxWidth and MinWidth to the same value pins column 0, so the splitter
            // cannot widen it until RestoreThumbnailView resets the limits.
            ViewLayout.ColumnDefinitions[0].MaxWidth = m_LayoutManager.NormalViewProperty.SideRegionMinWidth;
            ViewLayout.ColumnDefinitions[0].MinWidth = m_LayoutManager.NormalViewProperty.SideRegionMinWidth;

            // This GridLength constructor makes a fixed pixel width, unlike the star widths used
            // elsewhere. Column 1 takes all remaining space.
            ViewLayout.ColumnDefinitions[0].Width = new GridLength(m_LayoutManager.NormalViewProperty.SideRegionMinWidth);
            ViewLayout.ColumnDefinitions[1].Width = new GridLength(1, GridUnitType.Star);
        }

        //Thumbnail 정상모드로 보여주기
        private void RestoreThumbnailView()
        {
            // Shows the side view again and hides the expand button's pane.
            ThumbnailViewPane.Visibility = System.Windows.Visibility.Visible;
            SnapperPane.Visibility = System.Windows.Visibility.Collapsed;

            m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;

            // The state is set to Restored first, so SetSideRegion sizes the column from the
            // restore ratio. Showing the view also replaces the pinned limits left by
            // SetMinimized.
            SetSideRegion(true);
        }

        //NotesView 정상모드로 보여주기
        private void RestoreNotesView()
        {
            // Marks the notes row as shown and reapplies the row heights from the stored ratio.
            m_LayoutManager.NormalViewProperty.HorizontalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
            SetNotesRegion(true);
        }

        //NotesView 숨기기
        private void HideNotesView()
        {
            // Marking the horizontal bar as Maximized gives the editor row the full height, which
            // hides the notes row.
            m_LayoutManager.NormalViewProperty.HorizontalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized;
            SetNotesRegion(true);
        }

        //Set RTL View
        private void SetRTLView(bool isRTLView)
        {
            // In WPF a right-to-left FlowDirection mirrors the layout, so the side column appears
            // on the right.
            if (isRTLView)
                this.FlowDirection = System.Windows.FlowDirection.RightToLeft;
            else
                this.FlowDirection = System.Windows.FlowDirection.LeftToRight;
        }
        #endregion private Method

        /// <summary>
        /// Marks the drag as started so the first DragDelta sends the size-move start
        /// notifications. The thumbnail view is told that a splitter drag has begun.
        /// </summary>
        private void gridSplitterThumbnail_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            if (m_ThumbnailView != null)
                m_ThumbnailView.SetSplitterState(HslDef.SplitterDragState.Start);

            isResizeDragStarted = true;
        }

        /// <summary>
        /// Ends a side splitter drag. It stores the final width as the restore ratio, updates the
        /// bar state, recomputes column 1 and tells the views that the resize is complete.
        /// </summary>
        private void gridSplitterThumbnail_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            isResizeDragStarted = false;

            if (m_LayoutManager != null)
            {
                if (this.ActualWidth > 0)
                {
                    // Widths below the mode's minimum, such as the pinned width of a minimized
                    // region, are not stored, so the previous restore ratio is kept.
                    if (GetVerticalMinWidth() <= ViewLayout.ColumnDefinitions[0].Width.Value)
                    {
                        double restoreRatio = (ViewLayout.ColumnDefinitions[0].Width.Value / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
                        m_LayoutManager.NormalViewProperty.SetRestoreVerticalRatio(m_LayoutManager.NormalViewProperty.IsOutlineIcon, restoreRatio, false);
                    }
                }
            }
            
            if (m_ThumbnailView != null)
                m_ThumbnailView.SetSplitterState(HslDef.SplitterDragState.Complete);

            // A Restored bar becomes Maximized only in outline mode, when IsOutlineIcon is false,
            // and only when the width equals MaxWidth.
            if (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterRestored)
            {
                if (ViewLayout.ColumnDefinitions[0].Width.Value == ViewLayout.ColumnDefinitions[0].MaxWidth && !m_LayoutManager.NormalViewProperty.IsOutlineIcon)
                    m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized;
            }
            else
            {
                // A Minimized or Maximized bar becomes Restored when the width differs from
                // MaxWidth. A minimized column pinned at MaxWidth therefore stays Minimized.
                if (ViewLayout.ColumnDefinitions[0].Width.Value != ViewLayout.ColumnDefinitions[0].MaxWidth)
                    m_LayoutManager.NormalViewProperty.VerticalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
            }

            // Column 1 is set to the remaining width; unlike the other size methods, this line
            // does not floor the value at 0.
            ViewLayout.ColumnDefinitions[1].Width = new GridLength((double)(this.ActualWidth - ViewLayout.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth), GridUnitType.Star);

            if (m_ThumbnailView != null)
                m_ThumbnailView.UpdateThumbnailSize();

            if (m_EditorView != null)
                m_EditorView.ResizingCompleted();

            if (m_NotesViewHost != null)
                m_NotesViewHost.ResizingCompleted();
        }

        /// <summary>
        /// Forwards resize notifications to the editor and notes views, then decides whether the
        /// drag should restore a minimized side region or minimize a restored one.
        /// </summary>
        private void gridSplitterThumbnail_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            if (m_EditorView != null)
            {
                // Only the first delta after DragStarted sends OnEnterSizeMove and
                // ResizingStarted; every delta sends ResizingDelta.
                if (isResizeDragStarted == true)
                {
                    m_EditorView.OnEnterSizeMove();
                    m_EditorView.ResizingStarted();
                }

                m_EditorView.ResizingDelta();
            }

            if (m_NotesViewHost != null)
            {
                if (isResizeDragStarted == true)
                {
                    m_NotesViewHost.OnEnterSizeMove();
                    m_NotesViewHost.ResizingStarted();
                }

                m_NotesViewHost.ResizingDelta();
            }

            // The flag is cleared after both views are handled, so each view receives the start
            // notifications once.
            isResizeDragStarted = false;

            // While minimized, dragging right beyond the threshold reopens the side region.
            if (m_LayoutManager.NormalViewProperty.VerticalBarState == HslNormalViewProperty.HslSplitterBarState.eSplitterMinimized)
            {
                // The threshold is 80% of the gap between the mode's minimum and the pinned width.
                // For example, a minimum of 120 and a SideRegionMinWidth of 20 give (120 − 20) *
                // 0.8 = 80, so the region reopens once the drag goes past 80.
                double limitWidth = (GetVerticalMinWidth() - m_LayoutManager.NormalViewProperty.SideRegionMinWidth) * 0.8;
                if (e.HorizontalChange > limitWidth)
                {
                    if (m_LayoutManager.NormalViewProperty.IsOutlineIcon == true)
                    {
                        double restoreRatio = m_LayoutManager.NormalViewProperty.RestoreVerticalRatio;
                        // The restore ratio is swapped for the ratio of the minimum width so the
                        // region reopens at its minimum. The saved ratio is put back afterwards,
                        // so later restores still use the user's last width.
                        m_LayoutManager.NormalViewProperty.RestoreVerticalRatio = (GetVerticalMinWidth() / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
                        RestoreThumbnailView();
                        m_LayoutManager.NormalViewProperty.RestoreVerticalRatio = restoreRatio;
                    }
                    else
                    {
                        double restoreRatio = m_LayoutManager.NormalViewProperty.RestoreVerticalOutlineRatio;
                        m_LayoutManager.NormalViewProperty.RestoreVerticalOutlineRatio = (GetVerticalMinWidth() / this.ActualWidth) * m_LayoutManager.NormalViewProperty.FixedUnit;
                        RestoreThumbnailView();
                        m_LayoutManager.NormalViewProperty.RestoreVerticalOutlineRatio = restoreRatio;
                    }
                }
            }
            else
            {
                // While not minimized, a drag in either direction larger than the gap between the
                // minimum and the pinned width, with column 0 at or below the minimum, collapses
                // the region.
                double limitWidth = GetVerticalMinWidth() - m_LayoutManager.NormalViewProperty.SideRegionMinWidth;
                if (Math.Abs(e.HorizontalChange) > limitWidth)
                {
                    // For example, with a minimum of 120 and a SideRegionMinWidth of 20, a drag of
                    // more than 100 that leaves column 0 at 120 or less minimizes the region.
                    if (GetVerticalMinWidth() >= ViewLayout.ColumnDefinitions[0].Width.Value)
                        SetMinimized();
                }
            }

            if (m_ThumbnailView != null)
                m_ThumbnailView.SetSplitterState(HslDef.SplitterDragState.Dragging);
        }

        /// <summary>
        /// Marks the start of a notes splitter drag, sharing the same flag as the side splitter.
        /// </summary>
        private void GridSplitterNotes_DragStarted(object sender, System.Windows.Controls.Primitives.DragStartedEventArgs e)
        {
            isResizeDragStarted = true;
        }

        /// <summary>
        /// Handles notes splitter deltas the same way as the side splitter, but without any state
        /// change during the drag.
        /// </summary>
        private void gridSplitterNotes_DragDelta(object sender, System.Windows.Controls.Primitives.DragDeltaEventArgs e)
        {
            if (m_EditorView != null)
            {
                if (isResizeDragStarted == true)
                {
                    m_EditorView.OnEnterSizeMove();
                    m_EditorView.ResizingStarted();
                }

                m_EditorView.ResizingDelta();
            }

            if (m_NotesViewHost != null)
            {
                if (isResizeDragStarted == true)
                {
                    m_NotesViewHost.OnEnterSizeMove();
                    m_NotesViewHost.ResizingStarted();
                }

                m_NotesViewHost.ResizingDelta();
            }

            isResizeDragStarted = false;
        }

        /// <summary>
        /// Ends a notes splitter drag. The editor row height decides whether the notes row is
        /// restored, with a new stored ratio, or hidden.
        /// </summary>
        private void gridSplitterNotes_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            isResizeDragStarted = false;
            if (m_LayoutManager != null)
            {
                if (this.ActualHeight > 0)
                {
                    double nMaximizedCalc = RightViewPane.RowDefinitions[0].Height.Value;
                    // For example, with a layout height of 800, a max ratio of 900 and FixedUnit
                    // 1000, a row of 600 is under the 720 limit, so the ratio 600 / 800 * 1000 =
                    // 750 is stored.
                    if (nMaximizedCalc < (GetHorizontalMaxHeight()))
                    {
                        double restoreRatio = (RightViewPane.RowDefinitions[0].Height.Value / this.ActualHeight) * m_LayoutManager.NormalViewProperty.FixedUnit;
                        m_LayoutManager.NormalViewProperty.SetRestoreHorizontalRatio(restoreRatio);
                        m_LayoutManager.NormalViewProperty.HorizontalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterRestored;
                    }
                    else
                    {
                        // At or above the limit the notes row counts as hidden. The stored ratio
                        // is not changed, so a later restore goes back to the previous height.
                        m_LayoutManager.NormalViewProperty.HorizontalBarState = HslNormalViewProperty.HslSplitterBarState.eSplitterMaximized;
                    }
                }
            }

            if (m_EditorView != null)
                m_EditorView.ResizingCompleted();

            if (m_NotesViewHost != null)
                m_NotesViewHost.ResizingCompleted();

            ((Framework)HslApp.Framework).Update(8, false);
        }

        /// <summary>
        /// Reopens the side region, the same as the expand button's Restore event.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            RestoreThumbnailView();
        }

        /// <summary>
        /// Recomputes column 1 as the rest of the width after the side column and the splitter.
        /// </summary>
        private void animation_Complate(object sender, EventArgs e)
        {
            ViewLayout.ColumnDefinitions[1].Width = new GridLength((double)(this.ActualWidth - ViewLayout.ColumnDefinitions[0].Width.Value - GridSplitterThumbnail.ActualWidth), GridUnitType.Star);
        }

        /// <summary>
        /// Each size change of the right pane re-derives both row heights from the stored
        /// horizontal state and ratio.
        /// </summary>
        private void RightViewPane_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            SetHorizontalViewProperty();
        }
        /// <summary>
        /// A drag on the workspace edge starts the same size-move and resize sequence used by the
        /// splitters, for the editor and notes views.
        /// </summary>
        void workspaceManager_EdgeDragStart(object sender, MouseEventArgs e)
        {
            OnEnterSizeMove();
            ResizingStarted();
        }
        /// <summary>
        /// Completes the resize sequence begun in workspaceManager_EdgeDragStart.
        /// </summary>
        void workspaceManager_EdgeDragEnd(object sender, MouseEventArgs e)
        {
            ResizingCompleted();
        }
    }
}

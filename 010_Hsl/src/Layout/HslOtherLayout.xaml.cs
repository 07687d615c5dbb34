/*
 * A Grid-based view layout that hosts a single HslScrollView in EditorViewPane and answers the
 * layout manager's IHslViewLayout calls, mostly by forwarding them to that view. Subclasses choose
 * the document view shown by overriding GetViewStyle, which CreateViewHost reads when InitLayout
 * first builds the view. The parameterized constructor wires Loaded to focus the view and the
 * workspace manager's edge drags to the view's resize hooks. Dispose removes those handlers and
 * disposes the view. The thumbnail, restore, idle, note-text and next/previous focus members do
 * nothing here.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Hsl.Layout
{
    /// <summary>
    /// 基本视图布局管理类
    /// </summary>
    public partial class HslOtherLayout : Grid, IHslViewLayout, IDisposable
    {
        //布局管理
        private HslLayoutManager m_LayoutManager;
        //视图宿主
        private HslScrollView m_View = null;
        //是否支持标尺
        private bool m_IsSupportRuler = true;
        /// <summary>
        /// Source of edge drag events. When null, no drag handlers are attached or removed.
        /// </summary>
        private Hnc.Controls.Manager.WorkspaceManager workspaceManager;
        /// <summary>
        /// Makes Dispose run its cleanup only once.
        /// </summary>
        private bool disposed = false;

        //构造函数
        public HslOtherLayout()
        {
            // This constructor leaves the layout manager null and registers no events.
            // CreateViewHost needs the manager's frame proxy, so this instance cannot build its
            // view.
            InitializeComponent();
        }
        public HslOtherLayout(HslLayoutManager layoutManager, bool isUseRuler, Hnc.Controls.Manager.WorkspaceManager workspaceManager)
        {
            InitializeComponent();
            m_LayoutManager = layoutManager;
            // Read only when the scroll view is created, so a later change to it would have no
            // effect.
            m_IsSupportRuler = isUseRuler;
            this.workspaceManager = workspaceManager;
            // RegisterEvent reads workspaceManager, so that field must be assigned before this
            // call.
            RegisterEvent();
        }


        public void Dispose()
        {
            Dispose(true);
        }
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing)
            {
                // Handlers are removed before workspaceManager is cleared, because UnregisterEvent
                // needs it to detach from the edge drag events.
                UnregisterEvent();
                m_LayoutManager = null;
                workspaceManager = null;
                            // The view is taken out of the pane before it is disposed.
                            EditorViewPane.Children.Clear();
                if (m_View != null)
                {
                    m_View.Dispose();
                    m_View = null;
                }
            }
            disposed = true;
        }

        #region 加载控件、主框架边缘拖动时响应
        void HslOtherLayout_Loaded(object sender, RoutedEventArgs e)
        {
            // Each time the grid is loaded into the visual tree, the hosted view, if any, gets
            // focus.
            SetFocusMainView();
        }
        void workspaceManager_EdgeDragStart(object sender, MouseEventArgs e)
        {
            // The result of OnEnterSizeMove is discarded. The view is told that a size-move loop
            // began and then that resizing started, in that order.
            OnEnterSizeMove();

            ResizingStarted();
        }
        void workspaceManager_EdgeDragEnd(object sender, MouseEventArgs e)
        {
            ResizingCompleted();
        }
        #endregion


        #region IHslViewLayout 接口
        //初始化布局
        public void InitLayout()
        {
            // The empty-pane check makes repeated calls do nothing, and CreateViewHost also reuses
            // m_View, so at most one view is ever created.
            if (EditorViewPane.Children.Count == 0)
            {
                EditorViewPane.Children.Add(CreateViewHost());
                EditorViewPane.Children[0].Visibility = Visibility.Visible;
            }
        }

        //布局的序列化操作
        public void Serialize(bool isSave)
        {
            // Both branches do nothing until InitLayout has created the view.
            if (isSave)
            {
                SaveViewProperty();
            }
            else
            {
                LoadViewProperty();
            }
        }

        public bool IsRestoreLayout()
        {
            return false;
        }

        public void RestoreLayout()
        {
        }
        public void DestroyMediaController()
        {
            if (m_View != null)
            {
                m_View.DestroyMediaController();
            }
        }

        //视图属性发生改变，需要重新调整或刷新视图的位置或滚动条等
        public void InvalidateView()
        {
            if (m_View != null)
            {
                m_View.InvalidateView();
            }
        }

        //设置当前视图为活动视图
        public void SetActiveLayout(bool isRTLView)
        {
            // 正常视图
            if (m_View != null)
            {
                // The view first adjusts to the layout change, then takes focus, then shows or
                // hides its ruler as the frame proxy decides.
                m_View.OnChangeLayout();
                m_View.SetFocus();
                m_View.VisibleRuler(m_LayoutManager.FrameProxy.IsUseRuler());
            }
            // The flow direction is applied to the whole grid even when no view exists yet.
            SetRTLView(isRTLView);
        }

        //更新主框架的标尺+RTL布局属性
        public void UpdateLayoutFrame(bool isRTLView)
        {
            //标尺
            if (m_View != null)
            {
                // The ruler follows the frame proxy setting on every update, not only on
                // activation.
                m_View.VisibleRuler(m_LayoutManager.FrameProxy.IsUseRuler());
            }
            SetRTLView(isRTLView);
        }

        //frame的大小变化，更新视图的大小
        public void UpdateSizeLayout()
        {
        }

        //设置缩略图视图宽度
        public void SetThumbnailViewWidth(double width)
        {
        }

        //设置主视图响应鼠标键盘消息
        public void SetFocusMainView()
        {
            if (m_View == null)
                return;
            m_View.SetFocus();
        }

        //设置当前视图的响应鼠标键盘消息
        public void SetFocusActiveView()
        {

            if (m_LayoutManager == null)
                return;
            if (m_LayoutManager.FrameProxy == null)
                return;
            // Focus is taken only when this layout's view style equals the frame's active view
            // style. This keeps an inactive layout from grabbing keyboard and mouse input.
            if (GetViewStyle() == m_LayoutManager.FrameProxy.GetActiveViewStyle() && m_View != null)
            {
                m_View.SetFocus();
            }
        }

        //设置下一视图的响应鼠标键盘消息
        public void SetFocusNextView()
        {
        }

        //设置前一视图的响应鼠标键盘消息
        public void SetFocusPrevView()
        {
        }

        //得到当前视图类型时的视图
        public object GetView(int viewStyle)
        {
            // viewStyle is ignored. The single hosted view is returned, which is null before
            // InitLayout.
            return m_View;
        }

        //得到超链接的当前设备位置
        public Point GetScrollDevicePos(int pageIndex)
        {
            // This layout reports no scroll position, whatever the page index.
            return new Point(0, 0);
        }

        //Idle事件响应
        public void OnIdle()
        {
        }

        // Called from frame when system enters a sizemove loop
        // return true if processing some restore
        public bool OnEnterSizeMove()
        {
            if (m_View == null)
                return false;
            // Returns false when no view exists, telling the frame that nothing is being restored.
            return m_View.OnEnterSizeMove();
        }

        // called from frame when sizing actually did start
        public void ResizingStarted()
        {
            if (m_View != null)
                m_View.ResizingStarted();
        }

        // called from frame when sizing actually did completed
        public void ResizingCompleted()
        {
            if (m_View != null)
                m_View.ResizingCompleted();
        }

        public void ResizingDelta()
        {
            if (m_View != null)
                m_View.ResizingDelta();
        }

        public void ToggleShowHideNoteTextView()
        {

        }
        public bool IsShowSlideNoteTextView()
        {
            return false;
        }

        public virtual int GetViewStyle()
        {
            // The base class returns 0. CreateViewHost reads this value once, when it builds the
            // view, so the override decides which view the scroll view shows.
            return 0;
        }
        #endregion

        #region 私有函数
        // 事件注册
        private void RegisterEvent()
        {
            this.Loaded += new RoutedEventHandler(HslOtherLayout_Loaded);
            if (workspaceManager != null)
            {
                // Edge drag start and end map to the view's size-move and resize hooks, the same
                // sequence a frame resize triggers.
                workspaceManager.EdgeDragStart += new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragStart);
                workspaceManager.EdgeDragEnd += new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragEnd);
            }
        }
        // 注销事件
        private void UnregisterEvent()
        {
            this.Loaded -= new System.Windows.RoutedEventHandler(HslOtherLayout_Loaded);
            if (workspaceManager != null)
            {
                workspaceManager.EdgeDragStart -= new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragStart);
                workspaceManager.EdgeDragEnd -= new System.Windows.Input.MouseEventHandler(workspaceManager_EdgeDragEnd);
            }
        }
        //创建视图宿主对象
        private FrameworkElement CreateViewHost()
        {
            if (m_View == null)
            {
                // The frame proxy, view style, two visibilities, the pane margin and the ruler
                // flag go to the scroll view's constructor. The layout manager must be set for
                // this call to work.
                m_View = new HslScrollView(m_LayoutManager.FrameProxy, GetViewStyle(),
                    Visibility.Hidden, Visibility.Collapsed, EditorViewPane.Margin, m_IsSupportRuler);
            }

            return m_View;
        }

        //保存视图属性
        private void SaveViewProperty()
        {
            if (m_View != null)
                m_View.Serialize(true);
        }

        //加载视图属性
        private void LoadViewProperty()
        {
            if (m_View != null)
                m_View.Serialize(false);
        }

        //设置RTL属性
        private void SetRTLView(bool isRTLView)
        {
            // true selects right-to-left and false restores left-to-right, so the direction always
            // follows the latest call.
            if (isRTLView)
                this.FlowDirection = FlowDirection.RightToLeft;
            else
                this.FlowDirection = FlowDirection.LeftToRight;

        }
        #endregion

        #region 拖拽预览相关
        public void NotifyStartDrag()
        {
            // Drag notifications reach the view only once it exists. Before InitLayout, they are
            // ignored.
            if (m_View != null)
                m_View.NotifyStartDrag();
        }

        public void NotifyEndDrag()
        {
            if (m_View != null)
                m_View.NotifyEndDrag();
        }
        #endregion
    }
}

/*
 * Owns one lazily created layout per document view type and routes frame requests to the layout
 * matching a given type or the active type. InitLayout creates and initializes a layout, and
 * AttachLayout makes it the only child of RootLayout. SetActiveLayout records it as active, so
 * later calls that take no type (focus, size, idle, resize) reach it. Normal and outline view
 * share one layout object. Shared view settings live in the normal view property, which
 * serialization loads from and saves to the frame proxy. Root size changes are pushed into that
 * property and then into the active layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Layout
{
    /// <summary>
    /// 布局管理类
    /// </summary>
    public class HslLayoutManager : IDisposable
    {
        //各视图的布局
        private HslNormalLayout m_NormalLayout;
        /// <summary>
        /// Each layout field stays null until InitLayout creates it for its view type. CloseLayout
        /// disposes it and sets it back to null.
        /// </summary>
        private HslMasterLayout m_MasterLayout;
        private HslNoteMasterLayout m_NoteMasterLayout;
        private HslHandoutMasterLayout m_HandoutMasterLayout;
        private HslSlideNoteLayout m_SlideNoteLayout;
        private HslSlideSorterLayout m_SlideSorterLayout;
        private HslPrintPreviewLayout m_PrintPreviewLayout;

        //当前操作的视图样式
        private int m_ActiveLayoutType;

        //视图属性
        private HslNormalViewProperty m_NormalViewProperty;
        /// <summary>
        /// Makes Dispose run its cleanup only once.
        /// </summary>
        private bool disposed = false;
        //属性
        public Grid RootLayout { get; set; }//各视图的根布局

        /// <summary>
        /// Set by the constructor and by Init, and set to null by CloseLayout.
        /// </summary>
        public HslFrameProxy FrameProxy { get; private set; }//框架属性

        public HslNormalViewProperty NormalViewProperty
        {
            get { return m_NormalViewProperty; }
        }//视图属性

        //构造函数
        public HslLayoutManager(HslFrameProxy frame)
        {
            FrameProxy = frame;
            m_NormalViewProperty = new HslNormalViewProperty();
            RootLayout = new Grid();
            // The as-cast yields null if the skin entry is not a SolidColorBrush, which leaves the
            // grid without a background.
            RootLayout.Background = HslApp.ControlEngine.SkinManager.Dic["Document.Background.Default"] as SolidColorBrush;

            // From here on, every resize of the root grid flows into UpdateFrameChangedSize.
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
                UnregisterEvent();
                RootLayout.SizeChanged -= new SizeChangedEventHandler(RootLayout_SizeChanged);
                // Root children are detached before CloseLayout disposes the layout objects they
                // are. RootLayout is set to null last because the earlier steps still use it.
                RootLayout.Children.Clear();
                CloseLayout();
                RootLayout = null;
            }

            disposed = true;
        }

        #region 根布局大小发生变化时响应
        void RootLayout_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateFrameChangedSize(e.NewSize);
        }
        #endregion

        //初始化工作
        public void Init(HslFrameProxy frame)
        {
            // Lets the manager be reused after CloseLayout: it restores the frame proxy and
            // recreates the view property if CloseLayout dropped it.
            FrameProxy = frame;
            if (m_NormalViewProperty == null)
            {
                m_NormalViewProperty = new HslNormalViewProperty();
            }

            // Marking the property invalid makes the next loading Serialize fetch it from the
            // frame proxy again rather than keep cached values.
            m_NormalViewProperty.IsValid = false;
        }

        //关闭后释放内存
        public void CloseLayout()
        {
            // Serialize, SetActiveLayout and ResetLayout read this property directly, so Init must
            // run again before any of them is used after a close.
            m_NormalViewProperty = null;
            if (m_NormalLayout != null)
            {
                m_NormalLayout.Dispose();
                m_NormalLayout = null;
            }
            if (m_MasterLayout != null)
            {
                m_MasterLayout.Dispose();
                m_MasterLayout = null;
            }
            if (m_NoteMasterLayout != null)
            {
                m_NoteMasterLayout.Dispose();
                m_NoteMasterLayout = null;
            }
            if (m_HandoutMasterLayout != null)
            {
                m_HandoutMasterLayout.Dispose();
                m_HandoutMasterLayout = null;
            }
            if (m_SlideNoteLayout != null)
            {
                m_SlideNoteLayout.Dispose();
                m_SlideNoteLayout = null;
            }
            if (m_SlideSorterLayout != null)
            {
                m_SlideSorterLayout.Dispose();
                m_SlideSorterLayout = null;
            }
            if (m_PrintPreviewLayout != null)
            {
                m_PrintPreviewLayout.Dispose();
                m_PrintPreviewLayout = null;
            }
            FrameProxy = null;

        }

        #region 加载布局、关闭布局操作
        //加载布局
        public void AttachLayout(int layoutType)
        {
            // Only one layout is shown at a time. InitLayout must already have created the layout
            // for layoutType, because GetLayout returns only existing fields.
            RootLayout.Children.Clear();
            RootLayout.Children.Add(GetLayout(layoutType));
        }

        //布局逻辑分离
        public void DetachLayout(bool isClear)
        {
            // With isClear false nothing happens. With true, every layout is disposed and the
            // frame proxy and view property are dropped.
            if (isClear)
            {
                CloseLayout();
            }
        }

        //初始化布局
        public bool InitLayout(int layoutType, Hnc.Controls.Manager.WorkspaceManager workspaceManager)
        {
            // Returns true only when this call created the layout. A repeat call for the same
            // type, or an unlisted type, returns false and leaves everything as it was.
            bool isInitLayout = false;
            switch (layoutType)
            {
                case DocumentView.viewNormal:
                    if (m_NormalLayout == null)
                    {
                        m_NormalLayout = new HslNormalLayout(this, workspaceManager);
                        m_NormalLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                    //适配6.1加载大纲视图
                case DocumentView.viewOutline:
                    // Outline shares m_NormalLayout, so initializing normal and then outline
                    // creates the layout once, and the second call returns false.
                    if (m_NormalLayout == null)
                    {
                        m_NormalLayout = new HslNormalLayout(this, workspaceManager);
                        m_NormalLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                case DocumentView.viewMaster:
                    if (m_MasterLayout == null)
                    {
                        m_MasterLayout = new HslMasterLayout(this, workspaceManager);
                        m_MasterLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                case DocumentView.viewNoteMaster:
                    if (m_NoteMasterLayout == null)
                    {
                        m_NoteMasterLayout = new HslNoteMasterLayout(this, workspaceManager);
                        m_NoteMasterLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                case DocumentView.viewHandoutMaster:
                    if (m_HandoutMasterLayout == null)
                    {
                        m_HandoutMasterLayout = new HslHandoutMasterLayout(this, workspaceManager);
                        m_HandoutMasterLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                case DocumentView.viewSlideNote:
                    if (m_SlideNoteLayout == null)
                    {
                        m_SlideNoteLayout = new HslSlideNoteLayout(this, workspaceManager);
                        m_SlideNoteLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                case DocumentView.viewSlideSorter:
                    if (m_SlideSorterLayout == null)
                    {
                        // The slide sorter layout is the only one built without the workspace
                        // manager.
                        m_SlideSorterLayout = new HslSlideSorterLayout(this);
                        m_SlideSorterLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
                case DocumentView.viewPrintPreview:
                    if (m_PrintPreviewLayout == null)
                    {
                        m_PrintPreviewLayout = new HslPrintPreviewLayout(this, workspaceManager);
                        m_PrintPreviewLayout.InitLayout();
                        isInitLayout = true;
                    }
                    break;
            }
            return isInitLayout;
        }

        //得到布局信息
        public FrameworkElement GetLayout(int layoutType)
        {
            // Same type mapping as GetViewLayout, but it returns the element for the visual tree.
            // The result is null for unlisted types and for layouts not yet created.
            switch (layoutType)
            {
                case DocumentView.viewNormal:
                    return m_NormalLayout;
                    //适配6.1加载大纲视图
                case DocumentView.viewOutline:
                    return m_NormalLayout;
                case DocumentView.viewMaster:
                    return m_MasterLayout;
                case DocumentView.viewNoteMaster:
                    return m_NoteMasterLayout;
                case DocumentView.viewHandoutMaster:
                    return m_HandoutMasterLayout;
                case DocumentView.viewSlideNote:
                    return m_SlideNoteLayout;
                case DocumentView.viewSlideSorter:
                    return m_SlideSorterLayout;
                case DocumentView.viewPrintPreview:
                    return m_PrintPreviewLayout;
                default:
                    return null;
            }
        }

        #endregion

        #region 激活布局、更新布局操作
        //得到激活视图类型
        public int GetActiveLayoutType()
        {
            // Stays 0 until SetActiveLayout succeeds for some type.
            return m_ActiveLayoutType;
        }

        //激活布局，显示视图
        public void SetActiveLayout(int layoutType, bool isRTLView)
        {
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            // An unknown or uncreated layout is ignored, and the active type keeps its old value.
            if (viewLayout == null)
                return;

            // Normal and outline share m_NormalLayout. Switching between them flips IsOutlineIcon:
            // true for normal and false for outline.
            if (layoutType == DocumentView.viewNormal)
            {
                m_NormalViewProperty.IsOutlineIcon = true;
            }
            else if (layoutType == DocumentView.viewOutline)
            {
                m_NormalViewProperty.IsOutlineIcon = false;
            }
            viewLayout.SetActiveLayout(isRTLView);
            // The type is stored before the size update below because UpdateFrameChangedSize looks
            // up the active layout. Without this order, the resize would go to the previously
            // active one.
            m_ActiveLayoutType = layoutType;

            //激活再更新一次，避免激活时出现错误大小
            FrameworkElement tempFe = GetLayout(layoutType);
            if (tempFe != null)
            {
                // The layout's current ActualWidth and ActualHeight are pushed through the same
                // path a root resize uses. This covers the case where the layout was already sized
                // while inactive and no SizeChanged follows.
                UpdateFrameChangedSize(new Size(tempFe.ActualWidth, tempFe.ActualHeight));
            }
        }

        //更新布局信息
        public bool UpdateLayout(int layoutType, bool isRTLView)
        {
            // Returns false when no layout exists for the type. Otherwise it returns true after
            // handing isRTLView to that layout.
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return false;
            viewLayout.UpdateLayoutFrame(isRTLView);
            return true;
        }

        //设置缩略图视图宽度
        public void SetThumbnailViewWidth(int layoutType, double width)
        {
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return;
            viewLayout.SetThumbnailViewWidth(width);
        }
        #endregion

        #region 属性操作
        //属性序列化操作
        public void Serialize(int layoutType, bool isSave)
        {
            // Only the layout of the given type is serialized. On load, the shared view property
            // is still refreshed first, before that layout's own Serialize runs.
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return;
            if (!isSave && !m_NormalViewProperty.IsValid)//load时一定要考虑存储的属性是无效的，缓存一下
            {
                // The property is filled only when GetNormalViewProperty reports success.
                // Otherwise it keeps its current values. The parameter set is disposed either way.
                HncParameterSet parameter = new HncParameterSet(646);
                if (FrameProxy.GetNormalViewProperty(parameter))
                {
                    m_NormalViewProperty.SetViewProperty(parameter);
                }
                parameter.Dispose();
            }
            // Unlike Serialize(bool), a save here does not write the view property back to the
            // frame proxy.
            viewLayout.Serialize(isSave);
        }
        /// <summary>
        /// Covers every created layout except print preview, regardless of which one is active.
        /// </summary>
        public void Serialize(bool isSave)
        {
            if (!isSave && !m_NormalViewProperty.IsValid)//load时一定要考虑存储的属性是无效的，缓存一下
            {
                HncParameterSet parameter = new HncParameterSet(646);
                if (FrameProxy.GetNormalViewProperty(parameter))
                {
                    m_NormalViewProperty.SetViewProperty(parameter);
                }
                parameter.Dispose();
            }

            if (m_NormalLayout != null)
                m_NormalLayout.Serialize(isSave);
            if (m_MasterLayout != null)
                m_MasterLayout.Serialize(isSave);
            if (m_NoteMasterLayout != null)
                m_NoteMasterLayout.Serialize(isSave);
            if (m_HandoutMasterLayout != null)
                m_HandoutMasterLayout.Serialize(isSave);
            if (m_SlideNoteLayout != null)
                m_SlideNoteLayout.Serialize(isSave);
            if (m_SlideSorterLayout != null)
                m_SlideSorterLayout.Serialize(isSave);

            // The property is written to the frame proxy only after all layouts have saved. The
            // set returned by GetViewProperty is disposed here once it has been handed over.
            if (isSave)
            {
                HncParameterSet parameter = m_NormalViewProperty.GetViewProperty();
                FrameProxy.SetNormalViewProperty(parameter);
                parameter.Dispose();
            }
        }
        #endregion

        #region 焦点操作
        //设置主框架响应事件
        public void SetFocusMainView(int layoutType)
        {
            // Targets the layout of the given type, which need not be the active one.
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return;
            viewLayout.SetFocusMainView();

        }

        //设置当前视图响应事件
        public void SetFocusActiveView(int layoutType)
        {
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return;
            viewLayout.SetFocusActiveView();
        }

        //设置下一视图响应事件
        public void SetFocusNextView()
        {
            // This method and SetFocusPrevView act on the active layout, not on a type passed in.
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;
            viewLayout.SetFocusNextView();
        }

        //设置前一视图响应事件
        public void SetFocusPrevView()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;
            viewLayout.SetFocusPrevView();
        }
        #endregion

        #region 布局操作：恢复布局
        //是否需要布局？
        public bool IsRestoreLayout(int layoutType)
        {
            // Returns false when no layout of that type exists, the same answer as a layout that
            // needs no restore.
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return false;
            return viewLayout.IsRestoreLayout();
        }

        //布局恢复
        public void RestoreLayout(int layoutType)
        {
            IHslViewLayout viewLayout = GetViewLayout(layoutType);
            if (viewLayout == null)
                return;
            viewLayout.RestoreLayout();
        }

        //重置
        public void ResetLayout(bool isInit)
        {
            // Resets the shared property first, then only the normal, master and slide sorter
            // layouts. The other layouts keep their state.
            NormalViewProperty.Reset(isInit);

            if (m_NormalLayout != null)
                m_NormalLayout.ResetLayout();

            if (m_MasterLayout != null)
                m_MasterLayout.ResetLayout();

            if (m_SlideSorterLayout != null)
                m_SlideSorterLayout.ResetLayout();
        }
        #endregion

        #region 一些针对视图的操作
        //对视图中某些元素进行销毁
        public void DestroyMediaController()
        {
            // Runs on every created layout except print preview, active or not.
            if (m_NormalLayout != null)
            {
                m_NormalLayout.DestroyMediaController();
            }
            if (m_MasterLayout != null)
            {
                m_MasterLayout.DestroyMediaController();
            }
            if (m_NoteMasterLayout != null)
            {
                m_NoteMasterLayout.DestroyMediaController();
            }
            if (m_HandoutMasterLayout != null)
            {
                m_HandoutMasterLayout.DestroyMediaController();
            }
            if (m_SlideNoteLayout != null)
            {
                m_SlideNoteLayout.DestroyMediaController();
            }
            if (m_SlideSorterLayout != null)
            {
                m_SlideSorterLayout.DestroyMediaController();
            }
        }

        //按下删除按钮执行的操作
        public bool CloseActiveObject()
        {
            // Only normal, outline and master views handle the delete action, with outline going
            // to m_NormalLayout like normal. Any other active type returns false.
            switch (GetActiveLayoutType())
            {
                case DocumentView.viewNormal:
                    return m_NormalLayout.CloseActiveObject();
                case DocumentView.viewMaster:
                    return m_MasterLayout.CloseActiveObject();
                case DocumentView.viewOutline:
                    return m_NormalLayout.CloseActiveObject();
            }
            return false;
        }

        //是否需要重绘当前视图
        public void InvalidateView()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;
            viewLayout.InvalidateView();
        }

        //得到某一视图类型时，使用的视图
        public object GetView(int viewStyle)
        {
            // Sub-view styles are folded into the type of the layout that hosts them. For example,
            // viewThumbnailMaster looks up m_MasterLayout, but the layout still receives the
            // original viewStyle. Styles not listed, including viewOutline and viewPrintPreview,
            // leave tempViewType at 0 and are looked up as type 0.
            int tempViewType = 0;
            switch (viewStyle)
            {
                case DocumentView.viewNormal:
                case (int)DocumentView.viewThumbnailNormal:
                case (int)DocumentView.viewPageNormal:
                case (int)DocumentView.viewOutlineNormal:
                    tempViewType = DocumentView.viewNormal;
                    break;
                case DocumentView.viewMaster:
                case (int)DocumentView.viewThumbnailMaster:
                    tempViewType = DocumentView.viewMaster;
                    break;
                case DocumentView.viewHandoutMaster:
                    tempViewType = DocumentView.viewHandoutMaster;
                    break;
                case DocumentView.viewNoteMaster:
                    tempViewType = DocumentView.viewNoteMaster;
                    break;
                case DocumentView.viewSlideNote:
                    tempViewType = DocumentView.viewSlideNote;
                    break;
                case DocumentView.viewSlideSorter:
                    tempViewType = DocumentView.viewSlideSorter;
                    break;
            }
            IHslViewLayout viewLayout = GetViewLayout(tempViewType);
            if (viewLayout == null)
                return null;
            return viewLayout.GetView(viewStyle);
        }

        //根布局发生变化，需要更新
        public void UpdateFrameChangedSize(Size newSize)
        {
            // Needs the null check because RootLayout stays subscribed to SizeChanged after
            // CloseLayout has dropped the property.
            if (m_NormalViewProperty != null)
            {
                m_NormalViewProperty.UpdateChangeSize(newSize);
            }

            // The active layout reflows after the property has its new size. If there is no active
            // layout, the update stops here.
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;
            viewLayout.UpdateSizeLayout();
        }

        public Point GetScrollDevicePos(int pageIndex)
        {
            // Returns the origin when no active layout exists.
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return new Point(0, 0);
            return viewLayout.GetScrollDevicePos(pageIndex);
        }

        /// <summary>
        /// This method and the handlers below pass a frame notification to the active layout. Each
        /// does nothing, or returns false, when there is none.
        /// </summary>
        public void OnIdle()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;
            viewLayout.OnIdle();
        }

        public bool OnEnterSizeMove()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return false;

            // Returns the layout's own answer, which the frame uses to learn whether a restore is
            // being processed.
            return viewLayout.OnEnterSizeMove();
        }

        public void ResizingStarted()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;

            viewLayout.ResizingStarted();
        }

        public void ResizingCompleted()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;

            viewLayout.ResizingCompleted();
        }

        public void ResizingDelta()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;

            viewLayout.ResizingDelta();
        }

        public void ToggleShowHideNoteTextView()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return;

            viewLayout.ToggleShowHideNoteTextView();
        }

        public bool IsShowSlideNoteTextView()
        {
            IHslViewLayout viewLayout = GetViewLayout(GetActiveLayoutType());
            if (viewLayout == null)
                return false;

            return viewLayout.IsShowSlideNoteTextView();
        }
        #endregion


        #region 私有函数
        // 根据当前视图类型得到布局指针
        private IHslViewLayout GetViewLayout(int layoutType)
        {
            // The central type-to-layout lookup used by every forwarding method. It must stay in
            // step with GetLayout and InitLayout, which use the same mapping, outline included.
            switch (layoutType)
            {
                case DocumentView.viewNormal:
                    return m_NormalLayout;
                    //适配大纲视图
                case DocumentView.viewOutline:
                    return m_NormalLayout;
                case DocumentView.viewMaster:
                    return m_MasterLayout;
                case DocumentView.viewNoteMaster:
                    return m_NoteMasterLayout;
                case DocumentView.viewHandoutMaster:
                    return m_HandoutMasterLayout;
                case DocumentView.viewSlideNote:
                    return m_SlideNoteLayout;
                case DocumentView.viewSlideSorter:
                    return m_SlideSorterLayout;
                case DocumentView.viewPrintPreview:
                    return m_PrintPreviewLayout;
                default:
                    return null;
            }
        }
        private void RegisterEvent()
        {
            // UnregisterEvent can remove this with a new delegate instance because delegates for
            // the same method and target compare equal.
            RootLayout.SizeChanged += new SizeChangedEventHandler(RootLayout_SizeChanged);
        }
        private void UnregisterEvent()
        {
            RootLayout.SizeChanged -= new SizeChangedEventHandler(RootLayout_SizeChanged);
        }
        #endregion


    }

}

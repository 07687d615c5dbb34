/*
 * Presents slide masters and their layouts as a two-level thumbnail tree in a WPF control: masters
 * are top-level items and each master holds its layouts as children. The control's events (keys,
 * context menu, moves, selection, insert cursor, commands) are relayed to the view proxy or to the
 * owning frame. In the other direction the proxy calls back into this object, as its update, zoom,
 * scroll and property-change site, to rebuild the tree or to add, insert, swap or remove master
 * and layout items. A bounded queue maps page GUIDs to tree items so lookups can skip a tree walk.
 * Thumbnail rendering goes through an updater bound to the control's dispatcher, and many
 * refreshes are posted to that dispatcher. The constructor subscribes the event handlers, the
 * control's load event triggers the first full build, and Dispose unsubscribes and releases the
 * control, proxy and updater.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;
using HslAppModule;
using Hsl.Controls.ViewModel;
using Hsl.Controls.Widget;

namespace Hsl.View
{
    /// <summary>
    /// 幻灯片母版视图
    /// </summary>
    class HslThumbnailMasterLayoutView : IHslThumbnailTreeViewCtrlSite,
        IHslViewSiteCli, IHslViewUpdateCli, IHslViewZoomSiteCli, IHslViewScrollSiteCli, IHslNotifyPropertyChangedCli, IDisposable
    {
        /// <summary>
        /// 界面对象
        /// </summary>
        public HslThumbnailTreeViewCtrl View { get; private set; }

        /// <summary>
        /// 演示文稿代理
        /// </summary>
        HslFrameProxy frameProxy;

        /// <summary>
        /// 视图代理
        /// </summary>
        private HslViewProxy ViewProxy { get; set; }

        /// <summary>
        /// 侧边栏视图接口
        /// </summary>
        IHslThumbnailViewSite NotifyView { get; set; }

        /// <summary>
        /// 视图类型
        /// </summary>
        public int ViewStyle { get; private set; }

        /// <summary>
        /// 界面是否获得输入焦点
        /// </summary>
        public bool IsFocused
        {
            get
            {
                // Returns false once Dispose has cleared View, so callers can query focus at any
                // point in the lifetime.
                if (View == null)
                    return false;

                return View.IsFocused;
            }
        }

        /// <summary>
        /// 缩略图更新触发器
        /// </summary>
        protected HslUpdateThumbnail UpdateThumbnail { get; set; }

        /// <summary>
        /// 缩略图项缓冲
        /// </summary>
        Queue<HslThumbnailViewItemCache> m_CacheItem;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="frame">所属演示文稿</param> 
        /// <param name="viewStyle">视图类型</param>
        /// <param name="notifyView">通知侧边栏视图接口</param>
        public HslThumbnailMasterLayoutView(HslFrameProxy frame, int viewStyle, IHslThumbnailViewSite notifyView)
        {
            // The cache queue is created here, before anything can call GetCacheItem or
            // AddCacheItem, because those methods use it without a null check.
            NotifyView = notifyView;
            frameProxy = frame;
            m_CacheItem = new Queue<HslThumbnailViewItemCache>();

            // The order below matters: the control must exist before the updater takes its
            // Dispatcher, the proxy must exist before the updater is built on it, and
            // RegisterEvent needs the control.
            View = new HslThumbnailTreeViewCtrl();
            View.ViewSite = this;
            // The proxy receives this object as its view site, and the four Set calls that follow
            // register this same object as the target for update, zoom, scroll and property-change
            // callbacks.
            ViewProxy = new HslViewProxy(frame.GetMarker(), viewStyle, this);
            ViewStyle = viewStyle;
            ViewProxy.SetViewUpdate(this);
            ViewProxy.SetViewZoomSite(this);
            ViewProxy.SetViewScroll(this);
            ViewProxy.SetNotifyPropertyChanged(this);
            // The updater is bound to the control's dispatcher and the master/layout page type, so
            // its thumbnail work is tied to the control's UI thread.
            UpdateThumbnail = new HslUpdateThumbnail(View.Dispatcher,
                ViewProxy, HslUpdateThumbnail.ThumbnailPageType.SlideMasterLayout);
            RegisterEvent();
        }

        #region IDispose成员

        /// <summary>
        /// 释放
        /// </summary>
        public void Dispose()
        {
            // Delegates to Dispose(bool). A second call does nothing because the disposed flag is
            // already set.
            Dispose(true);
        }

        /// <summary>
        /// 是否已释放
        /// </summary>
        bool disposed = false;

        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing">是否需要释放</param>
        private void Dispose(bool disposing)
        {
            // Guards against double release, which would otherwise dereference the fields already
            // set to null below.
            if (disposed)
                return;

            if (disposing)
            {
                // Unsubscribing comes first, while View is still non-null, because UnregisterEvent
                // dereferences View.
                UnregisterEvent();
                if (m_CacheItem != null)
                {
                    // Each cached entry is disposed and the queue is then set to null. After this,
                    // GetCacheItem and AddCacheItem must not be called, since they use the queue
                    // without a null check.
                    foreach (HslThumbnailViewItemCache item in m_CacheItem)
                        item.Dispose();
                    m_CacheItem.Clear();
                    m_CacheItem = null;
                }
                // The updater is released before View and ViewProxy, the two objects it was built
                // on. Every field is set to null so that dispatcher callbacks still queued find
                // null and return at their guards.
                UpdateThumbnail.Dispose();
                UpdateThumbnail = null;
                View.Dispose();
                View = null;
                ViewProxy.Dispose();
                ViewProxy = null;
                // With frameProxy null, every handler that resolves the frame from it returns
                // early.
                frameProxy = null;
                NotifyView = null;
            }
            disposed = true;
        }

        #endregion

        #region 注册事件

        /// <summary>
        /// 界面视图加载完成
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">路由事件对象</param>
        void View_ViewLoadedEvent(object sender, RoutedEventArgs e)
        {
            // The first full build happens here, when the control reports it has loaded.
            // UpdateResetPage returns early while the control is not yet loaded.
            if (View == null || ViewProxy == null)
                return;

            UpdateResetPage(false, false);
        }

        /// <summary>
        /// 添加选中页面
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="args">页面参数</param>
        void View_ExecuteAddSelectPage(object sender, HslAddSelectPageEventArgs args)
        {
            if (ViewProxy == null)
                return;

            // The item type enum is passed to the proxy as an int, together with the page GUID
            // chosen in the control.
            ViewProxy.AddSelectPage((int)args.Type, args.PageGuid);
        }

        /// <summary>
        /// 设置焦点
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">路由事件对象</param>
        void View_SetFocusEvent(object sender, RoutedEventArgs e)
        {
            if (ViewProxy == null)
                return;
            ViewProxy.SetFocus();
        }

        /// <summary>
        /// 执行按键事件
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">按键对象</param>
        void View_ExecuteKeyEvent(object sender, KeyEventArgs e)
        {
            // A key is first offered to the frame's shortcut processing in slide-view mode. A
            // non-null result counts as handled. Only a null result lets the key reach the proxy.
            if (frameProxy == null)
                return;

            HslFrame hslFrame = HslApp.Instance.GetFrame(frameProxy);
            if (hslFrame == null)
                return;

            if (hslFrame.FrameWindow.ProcessShortCut(e, ShortCutMode.SlideView, true) == null)
            {
                KeyEventArgs _e = e;
                ModifierKeys modifiers = _e.KeyboardDevice.Modifiers;
                Key key = _e.Key;
                // System keys (for example an Alt combination) and IME-processed keys carry their
                // real key in SystemKey or ImeProcessedKey. That real key is substituted here
                // before it is converted to a Win32 virtual-key code.
                bool flag = key == Key.System;
                if (flag)
                    key = _e.SystemKey;
                else if (key == Key.ImeProcessed)
                    key = _e.ImeProcessedKey;
                // The modifier tests use exact equality. Ctrl+Shift+Down therefore has modifiers
                // Shift|Control, which equals neither Shift nor Control, so both flags are passed
                // as false. The proxy's return value decides whether the key event stops routing.
                e.Handled = ViewProxy.OnKeyEvent(
                    KeyInterop.VirtualKeyFromKey(key), modifiers == ModifierKeys.Shift, modifiers == ModifierKeys.Control);
            }
            else
                e.Handled = true;
        }

        /// <summary>
        /// 弹出右键菜单
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="args">上下文菜单参数</param>
        void View_ExecuteContextMenu(object sender, HslContextMenuEventArgs args)
        {
            // The menu resource name is chosen from the clicked item type: empty area, master, or
            // layout. Any other type leaves the name null, so no menu opens.
            string contextMenu = null;

            switch (args.ItemType)
            {
                case SelectItemType.NONE: 
                    contextMenu = "IDC_SlideMasterViewThumnailDefaultMenu"; 
                    break;
                case SelectItemType.SlideMaster:
                    contextMenu = "IDC_SlideMasterThumnailMenu";
                    break;
                case SelectItemType.SlideMasterLayout:
                    contextMenu = "IDC_SlideLayoutThumnailMenu";
                    break;
            }
            if(string.IsNullOrEmpty(contextMenu))
                return;

            HslApp.ContextMenuManager.Open(contextMenu);
        }

        /// <summary>
        /// 插入光标
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="args">移动参数</param> 
        void View_ExecuteInsertCursor(object sender, HslInsertCursorEventArgs args)
        {
            if (ViewProxy == null)
                return;

            ViewProxy.SetInsertCursor(args.SectionIndex, args.ThumbnailIndex, args.IsValid);
        }

        /// <summary>
        /// 下标页面移动
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="args">移动参数</param> 
        void View_ExecuteMoveItem(object sender, HslMoveItemEventArgs args)
        {
            // The frame is resolved from the proxy through the application instance. If the frame
            // or proxy is gone, the move is silently dropped.
            if (frameProxy == null)
                return;

            HslFrame hslFrame = HslApp.Instance.GetFrame(frameProxy);
            if (hslFrame == null)
                return;

            // 幻灯片下标移动
            HncParameterSet set = new HncParameterSet(586);
            set.SetUInt(16384, 8, args.MoveIndex);
            set.SetUInt(16388, 8, args.SectionIndex); 
            set.SetUInt(16387, 6, 1); 

            // Two different action codes are used, chosen by whether the dragged item is a master
            // or a layout.
            int actionCode = 34085;
            if (args.IsMaster)
                actionCode = 34084;

            hslFrame.ExecuteSetAction(actionCode, set);
            set.Dispose();
        }

        /// <summary>
        /// 复制下标页面移动
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="args">移动参数</param> 
        void View_ExecuteCopyMoveItem(object sender, HslMoveItemEventArgs args)
        {
            if (frameProxy == null)
                return;

            HslFrame hslFrame = HslApp.Instance.GetFrame(frameProxy);
            if (hslFrame == null)
                return;

            // A copy-move creates an action object. GetDefault fills the parameter set, which
            // carries only the move index, and the action executes only when that step returns
            // true. Both the set and the action are disposed afterwards.
            HncAction action = hslFrame.CreateAction(34067);
            if (action == null)
                return;

            // 幻灯片下标移动
            HncParameterSet set = new HncParameterSet(590);
            set.SetUInt(16384, 8, args.MoveIndex);
            if (action.GetDefault(set))
                action.Execute(set);

            set.Dispose();
            action.Dispose();
        }

        /// <summary>
        /// 执行一个操作
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="args">路由事件对象</param>
        void View_ExecuteAction(object sender, HslActionEventArgs args)
        {
            // The command is looked up by name. An empty name or an unknown command does nothing.
            if (string.IsNullOrEmpty(args.Command))
                return;

            Command com = HslApp.CommandManager.GetCommand(args.Command);
            if (com != null)
                HslApp.ActorManager.Run(com, null);
        }

        /// <summary>
        /// 预览动画
        /// </summary>
        /// <param name="sender">对象</param>
        /// <param name="e">预览参数</param> 
        void View_ExecutePreviewAnimation(object sender, HslPreviewAnimationEventArgs e)
        {
            // Forwards the page index of the clicked animation icon to the proxy.
            ViewProxy.ExecuteAnimationIcon(e.PageIndex);
        }

        #endregion

        #region 接口函数

        /// <summary>
        /// 设置核心交互视图的输入焦点
        /// </summary>
        public void SetFocusView()
        {
            if (View == null)
                return;

            // Focus is requested only when the control has neither logical nor keyboard focus, so
            // a control that already holds focus is left alone.
            if (!View.IsFocused && !View.IsKeyboardFocused)
            {
                View.Focus();
            }
        }

        /// <summary>
        /// 获取页大小
        /// </summary>
        /// <param name="pageIndex">页索引</param>
        public ValueType GetItemSize(int pageIndex)
        {
            // The result is boxed as ValueType because of the site interface signature. An empty
            // Size is returned once the control has been released.
            if (View == null)
                return new Size();

            return View.GetItemSize(pageIndex);
        }

        /// <summary>
        /// 将当前视图上的坐标点转换为屏幕坐标点
        /// </summary>
        /// <param name="point">坐标点</param>
        /// <returns>屏幕坐标点</returns>
        public ValueType ClientToScreen(ValueType point)
        {
            if (View == null)
                return new Rect();

            // The argument must be a boxed Point. Unboxing any other value type throws
            // InvalidCastException.
            return View.ClientToScreen((Point)point);
        }

        /// <summary>
        /// 更新动画对话框
        /// </summary>
        public void UpdateAnimationDlg()
        {
            if (frameProxy == null)
                return;

            // As in the other frame-based members, the frame is resolved from the proxy on each
            // call rather than stored, and a missing frame makes the call a no-op.
            HslFrame hslFrame = HslApp.Instance.GetFrame(frameProxy);
            if (hslFrame == null)
                return;

            hslFrame.UpdateAnimationDlg();
        }

        /// <summary>
        /// 将最后一个弹出窗口关闭
        /// </summary>
        public void CloseLastWorkingPopup()
        {
            if (frameProxy == null)
                return;

            HslFrame hslFrame = HslApp.Instance.GetFrame(frameProxy);
            if (hslFrame == null)
                return;

            hslFrame.CloseLastWorkingPopup();
        }

        /// <summary>
        /// 获取Frame的站点
        /// </summary>
        /// <returns>Frame的站点</returns>
        public IntPtr GetFrameSite()
        {
            // IntPtr.Zero signals that no frame site is available after disposal.
            if (frameProxy == null)
                return IntPtr.Zero;

            return frameProxy.GetFrameSite();
        }

        /// <summary>
        /// 获取Hnc自带的OLE是否为激活状态
        /// </summary>
        /// <returns>Hnc自带的OLE控件的IUnknow接口</returns>
        public IntPtr GetHncOleView()
        {
            // IntPtr.Zero is returned unconditionally, so callers are told that this view has no
            // OLE view.
            return IntPtr.Zero;
        }

        /// <summary>
        /// 重置语言项目翻译
        /// </summary>
        public void ResetTranslateData()
        {

        }

        /// <summary>
        /// 将视图矩形区域设为无效
        /// </summary>
        /// <param name="state">更新类型</param>
        /// <param name="left">矩形区域左对称</param>
        /// <param name="top">矩形区域上对称</param>
        /// <param name="width">矩形区域宽度</param>
        /// <param name="height">矩形区域高度</param>
        /// <param name="isErase">重绘制是否需要擦背景</param>
        public void Update(ViewUpdateState state, int left, int top, int width, int height, bool isErase)
        {
            // Only INVALIDATE_ALL triggers work. The refresh is posted at Background priority, so
            // it runs after pending higher-priority dispatcher work. View must be non-null here,
            // because its Dispatcher is read before posting.
            switch (state)
            {
                case ViewUpdateState.INVALIDATE_ALL:
                    View.Dispatcher.BeginInvoke(new Action(() => { Invalidate(left, top, width, height, isErase); }),
                        DispatcherPriority.Background);
                    break;
            }
        }

        /// <summary>
        /// 重置缩略图
        /// </summary>
        /// <param name="isAsync">异步</param>
        /// <param name="isNotInvalidate">是否不刷新</param>
        public void UpdateResetPage(bool isAsync, bool isNotInvalidate)
        {
            if (View == null || ViewProxy == null)
                return;

            // Before the control has loaded nothing happens. The load event calls this method
            // again once the control is ready.
            if (!View.IsLoaded)
                return;

            bool isUpdate = false;
            // The tree is built from scratch only when the control is empty. For example, on an
            // empty control with two masters holding 3 and 5 layouts, two master items and 8
            // layout placeholders are created and the masters are added to the control. Later
            // calls only refresh the items that already exist.
            if (View.GetCount() == 0)
            {
                isUpdate = true;
            }
            
            // The control's event lock stays on for the whole rebuild and is released before the
            // refresh is posted.
            View.IsEventLock = true;
            double ratio = ViewProxy.GetPageSizeRatio();
            View.SetBaseSize(ViewProxy.GetRenderThumbnailSize());
            // Masters are numbered from 1, so the master at i = 1 of two gets PageNumber 2 and
            // TotalPageNumber 2.
            int pageNumber = 1;
            int slideMasterCount = ViewProxy.GetSlideMasterCount();
            for (int i = 0; i < slideMasterCount; i++)
            {
                string masterId = ViewProxy.GetSlideMasterGUID(i);
                // Master items are looked up in the cache first, then in the control by GUID, and
                // only then created. Whichever item results is put into the cache.
                HslThumbnailTreeItem masterItem = GetCacheItem(masterId);
                if (masterItem == null)
                {
                    masterItem = View.GetItemAt(masterId);
                    if (masterItem == null)
                    {
                        masterItem = new HslThumbnailTreeItem(HslApp.ControlEngine, masterId, 0, false);
                    }

                    AddCacheItem(masterItem);
                }
                
                masterItem.PageNumber = pageNumber + i;
                masterItem.TotalPageNumber = slideMasterCount;
                masterItem.PageAspectRatio = ratio;
                masterItem.IsMouseHover = false;
                masterItem.IsDirty = true;

                int slideLayoutCount = ViewProxy.GetSlideLayoutCount(masterId);
                for (int j = 0; j < slideLayoutCount; j++)
                {
                    if (isUpdate)
                    {
                        // Layout placeholders start with an empty GUID. LoadedItem assigns the
                        // real layout GUID when the control loads each one.
                        HslThumbnailTreeItem layoutItem = new HslThumbnailTreeItem(
                            HslApp.ControlEngine, "", 0, true);
                        layoutItem.MasterItem = masterItem;
                        layoutItem.PageAspectRatio = ratio;
                        layoutItem.IsMouseHover = false;
                        layoutItem.IsDirty = true;
                        masterItem.AddItem(layoutItem);
                    }
                    else
                    {
                        // On a refresh, the existing child at the same index is reused. An index
                        // with no child is skipped rather than created.
                        HslThumbnailTreeItem item = masterItem.GetItemAt(j);
                        if (item != null)
                        {
                            item.PageAspectRatio = ratio;
                            item.IsDirty = true;
                        }
                    }
                }

                // The master is handed to the thumbnail updater after its layouts are prepared. It
                // is added to the control only during a first build.
                UpdateThumbnail.UpdateData(masterItem);
                if (isUpdate)
                    View.AddItem(masterItem);
            }

            View.IsEventLock = false;
            // The invalidate and the scroll reset are both posted to the dispatcher, so they run
            // after this method returns.
            Update(ViewUpdateState.INVALIDATE_ALL, 0, 0, 0, 0, false);
            ResetScrollPos();
        }

        /// <summary>
        /// 切换页面视图
        /// </summary>
        /// <param name="isReDraw">重绘制标记</param>
        public void UpdateChangePage(bool isReDraw)
        {
            if (View == null || ViewProxy == null)
                return;

            // Uses the same invalidate-then-scroll sequence that ends UpdateResetPage, without
            // rebuilding any items.
            Update(ViewUpdateState.INVALIDATE_ALL, 0, 0, 0, 0, false);
            ResetScrollPos();
        }

        /// <summary>
        /// 实时重绘页面视图
        /// </summary>
        public void UpdateLivePreview()
        {
        }

        /// <summary>
        /// 重绘单个缩略图
        /// </summary>
        /// <param name="index">缩略图索引</param>
        public void UpdateThumbnailPage(int index)
        {
            if (View == null)
                return;

            // The item at the given index is marked dirty and queued in the updater for redrawing.
            // An index with no item does nothing.
            HslThumbnailTreeItem item = View.GetItemAt(index);
            if (item != null)
            {
                item.IsDirty = true;
                UpdateThumbnail.InsertItem(item);
            }
        }

        /// <summary>
        /// 获取缩放的比率大小
        /// </summary>
        /// <returns>缩放的比率大小</returns>
        public float GetZoom()
        {
            // Returns the neutral zoom of 1.0 once the control has been released.
            if (View == null)
                return 1.0f;

            return (float)View.ZoomModel.Zoom;
        }

        /// <summary>
        /// 获取缩放的自适应大小
        /// </summary>
        /// <returns>缩放的自适应大小</returns>
        public float GetFitZoom()
        {
            if (View == null)
                return 1.0f;

            return (float)View.ZoomModel.Zoom;
        }

        /// <summary>
        /// 设置缩放的比率大小
        /// </summary>
        /// <param name="zoom">缩放的比率大小</param>
        public void SetRatioZoom(float zoom)
        {
            // The float argument is widened to double for both the comparison and the assignment.
            // A zoom equal to the current one causes no work. Otherwise the side bar is told the
            // new thumbnail size and the proxy is asked to update its thumbnail size.
            if (View != null && View.ZoomModel.Zoom != zoom)
            {
                View.ZoomModel.Zoom = zoom;
                if (NotifyView != null)
                {
                    Size size = GetZoomSize(zoom);
                    NotifyView.SetThumbnailSize(size);
                }

                ViewProxy.UpdateThumbnailSize();
            }
        }

        /// <summary>
        /// 获取缩放指定比率的缩略图大小
        /// </summary>
        /// <param name="zoom">缩放的比率大小</param>
        /// <returns>指定比率的缩略图大小</returns>
        public Size GetZoomSize(float zoom)
        {
            if (View == null)
                return new Size(0, 0);

            return View.GetZoomSize(zoom);
        }

        /// <summary>
        /// 设置滚动条范围
        /// </summary>
        /// <param name="totalX">左右滚动条总数</param>
        /// <param name="totalY">上下滚动条总数</param>
        /// <param name="pageX">左右滚动条每页大小</param>
        /// <param name="pageY">上下滚动条每页大小</param>
        public void SetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
        }

        /// <summary>
        /// 重置滚动条范围后更新界面视图
        /// </summary>
        /// <param name="totalX">左右滚动条总数</param>
        /// <param name="totalY">上下滚动条总数</param>
        /// <param name="pageX">左右滚动条每页大小</param>
        /// <param name="pageY">上下滚动条每页大小</param>
        public void ResetScrollSize(int totalX, int totalY, int pageX, int pageY)
        {
        }

        /// <summary>
        /// 重置滚动条范围和位置后更新界面视图
        /// </summary>
        public void ResetScrollPos()
        {
            // BeginInvoke posts the call even at Send priority; it is not run inline. The null
            // checks inside the lambda cover a Dispose that happens before it runs. The working
            // page is scrolled into place, and then the visible thumbnails are queued.
            View.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (View == null || ViewProxy == null)
                    return;
                View.ResetScrollPos(ViewProxy.GetWorkingPageIndex(), false, true);
                UpdateVisibleThumbnail();
            }), System.Windows.Threading.DispatcherPriority.Send, null);
        }

        /// <summary>
        /// 移动缩略图单个项到指定页滚动条中央影响范围内可视区
        /// </summary>
        /// <param name="index">指定页索引</param>
        public void ResetScrollPos(int index)
        {
            // Same as the parameterless overload, but it scrolls to the given index instead of the
            // proxy's working page.
            View.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (View == null || ViewProxy == null)
                    return;
                View.ResetScrollPos(index, false, true);
                UpdateVisibleThumbnail();
            }), System.Windows.Threading.DispatcherPriority.Send, null);
        }

        /// <summary>
        /// 获取滚动条最大值
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条最大值</returns>
        public int GetScrollLimit(int bar)
        {
            // The scroll-site queries in this group answer with zero, false or an empty size
            // whatever bar is passed.
            return 0;
        }

        /// <summary>
        /// 获取滚动条最小值
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条最小值</returns>
        public int GetScrollMin(int bar)
        {
            return 0;
        }

        /// <summary>
        /// 获取滚动条可视范围
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条可视范围值</returns>
        public int GetViewportSize(int bar)
        {
            return 0;
        }

        /// <summary>
        /// 是否滚动条可用
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条是否可用</returns>
        public bool IsEnableScrollbar(int bar)
        {
            return false;
        }

        /// <summary>
        /// 设置滚动条位置
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <param name="pos">滚动条位置</param>
        public void SetScrollPos(int bar, int pos)
        {
        }

        /// <summary>
        /// 获取滚动条位置
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条位置</returns>
        public int GetScrollPos(int bar)
        {
            return 0;
        }

        /// <summary>
        /// 是否滚动条可见
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条是否为可见状态</returns>
        public bool IsVisibleScrollbar(int bar)
        {
            return false;
        }

        /// <summary>
        /// 获取滚动可视区大小
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动可视区大小</returns>
        public Size GetScrollSize(int bar)
        {
            return new Size();
        }

        /// <summary>
        /// 是否滚动条弹起前显示滚动条
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条是否显示</returns>
        public bool IsAlwaysShowScrollBar(int bar)
        {
            return false;
        }

        /// <summary>
        /// 获取滚动条拖拽位置
        /// </summary>
        /// <param name="bar">滚动条类型</param>
        /// <returns>滚动条拖拽位置</returns>
        public int GetTrackPos(int bar)
        {
            return 0;
        }

        /// <summary>
        /// 获取幻灯片页提示字符串
        /// </summary>
        /// <param name="pageGUID">
        /// 页ID
        /// </param>
        /// <returns>页提示字符串</returns>
        public string GetTooltip(string pageGUID)
        {
            if (ViewProxy == null)
                return "";

            // The GUID is turned into a page index through the proxy. A page the proxy reports as
            // delay-loaded gets an empty tooltip instead of a proxy lookup.
            int index = ViewProxy.GetPageIndex(pageGUID);
            if (ViewProxy.IsDelayLoad(index))
                return "";

            return ViewProxy.GetThumbnailTooltip(index);
        }

        /// <summary>
        /// 获取光标
        /// </summary>
        /// <param name="type">光标类型</param>
        /// <returns>光标</returns>
        public Cursor GetCursor(int type)
        {
            // The integer is cast directly to the cursor enum, so it must match one of that enum's
            // values.
            return HslThumbnailViewCursor.GetCursor((HslThumbnailViewCursor.CursorType)type);
        }

        /// <summary>
        /// 更新侧边栏窗体布局
        /// </summary>
        public void NotifyUpdateViewLayout()
        {
            if (NotifyView != null)
            {
                // The side bar's maximum and minimum thumbnail widths are the widths the control
                // reports for zoom 1.5 and zoom 0.1.
                NotifyView.SetThumbnailMaxMinSize(GetZoomSize(1.5f).Width, GetZoomSize(0.1f).Width);
            }
        }

        /// <summary>
        /// 加载项
        /// </summary>
        /// <param name="item">项</param>
        /// <param name="index">索引</param>
        public void LoadedItem(HslThumbnailTreeItem item, int index)
        {
            // Only layout items that have a parent master are handled. Master items and orphan
            // layouts are ignored.
            if (item == null)
                return;

            if (!item.IsLayout)
                return;

            if (item.MasterItem == null)
                return;

            if (ViewProxy == null)
                return;

            // A placeholder created with an empty GUID gets its layout GUID from the master GUID
            // and its index. For example, the third layout under master M, loaded with index 2,
            // takes the GUID for (M, 2). It is cached only once it has a GUID, because
            // GetCacheItem cannot match an empty one.
            if (string.IsNullOrEmpty(item.PageGUID))
            {
                string layoutId = ViewProxy.GetSlideLayoutGUID(item.MasterItem.PageGUID, index);
                if (string.IsNullOrEmpty(layoutId))
                    return;

                item.PageGUID = layoutId;
                AddCacheItem(item);
            }

            if (UpdateThumbnail != null)
            {
                UpdateThumbnail.UpdateData(item);
            }
        }

        #endregion

        #region IHslViewInvokeSite接口函数
        /// <summary>
        /// 线程更新界面
        /// </summary>
        public void NotifyUpdateThumbnail()
        {
            // Posts a refresh of the items currently visible in the control.
            UpdateVisibleThumbnail();
        }

        /// <summary>
        /// 属性发生变化
        /// </summary>
        /// <param name="type">类型</param>
        public void NotifyChangeProperty(int type)
        {
        }

        /// <summary>
        /// 页属性发生变化
        /// </summary>
        /// <param name="id">幻灯片页ID</param>
        /// <param name="type">类型</param>
        public void NotifyChangePageProperty(string id, int type)
        {
            if (View == null)
                return;

            // The cache is tried first. On a miss, the items the control returns for indexes 0 to
            // GetCount()-1 are scanned, and only the first GUID match is marked dirty and redrawn.
            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item != null)
            {
                item.IsDirty = true;
                UpdateThumbnailItem(item);
            }
            else
            {
                int index = View.GetCount();
                for (int i = 0; i < index; i++)
                {
                    item = View.GetItemAt(i);
                    if((item != null) && (item.PageGUID == id))
                    {
                        item.IsDirty = true;
                        UpdateThumbnailItem(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 添加页面
        /// </summary>
        /// <param name="id">页ID</param>
        public void AddSlidePage(string id)
        {
        }

        /// <summary>
        /// 插入页面
        /// </summary>
        /// <param name="id">页ID</param>
        /// <param name="index">页索引</param>
        public void InsertSlidePage(string id, int index)
        {
        }

        /// <summary>
        /// 交换页面
        /// </summary>
        /// <param name="id">页ID</param>
        /// <param name="index">后页索引</param>
        public void SwapSlidePage(string id, int index)
        {
        }

        /// <summary>
        /// 移除页面
        /// </summary>
        /// <param name="id">页ID</param>
        public void RemoveSlidePage(string id)
        {
        }

        /// <summary>
        /// 添加母区
        /// </summary>
        /// <param name="id">母区ID</param>
        public void AddSlideMaster(string id)
        {
            if (ViewProxy == null || View == null)
                return;

            // A master item is found in the cache, then in the control, or newly created, and is
            // cached if it was not already.
            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                {
                    item = new HslThumbnailTreeItem(HslApp.ControlEngine, id, 0, false);
                }

                AddCacheItem(item);
            }

            // Layouts are rebuilt only when the item has no layout list or its count differs from
            // the proxy's. With 4 existing layouts and a count of 4, the children are kept and
            // marked dirty. With a count of 5, the list is cleared and 5 empty-GUID placeholders
            // are created for LoadedItem to fill.
            bool isRend = true;
            int count = ViewProxy.GetSlideLayoutCount(id);
            if (item.Layouts != null && count == item.Layouts.Count)
            {
                isRend = false;
            }

            double ratio = ViewProxy.GetPageSizeRatio();
            if (isRend)
            {
                item.Clear();
                for (int i = 0; i < count; i++)
                {
                    HslThumbnailTreeItem layoutItem = new HslThumbnailTreeItem(
                        HslApp.ControlEngine, "", 0, true);
                    layoutItem.MasterItem = item;
                    layoutItem.PageAspectRatio = ratio;
                    layoutItem.IsMouseHover = false;
                    item.AddItem(layoutItem);
                }
            }
            else
            {
                foreach (HslThumbnailTreeItem it in item.Layouts)
                    it.IsDirty = true;
            }

            item.PageAspectRatio = ratio;
            item.IsMouseHover = false;
            item.IsAnimationEffect = true;
            item.IsDirty = true;
            // The prepared master is appended at the end of the control's top level, with the
            // animation flag set.
            View.AddItem(item);
        }

        /// <summary>
        /// 插入母区
        /// </summary>
        /// <param name="id">母区ID</param>
        /// <param name="index">母区索引</param>
        public void InsertSlideMaster(string id, int index)
        {
            if (ViewProxy == null || View == null)
                return;

            // The preparation matches AddSlideMaster. Only the final step differs: the item is
            // inserted at the given top-level index instead of appended.
            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                {
                    item = new HslThumbnailTreeItem(HslApp.ControlEngine, id, 0, false);
                }

                AddCacheItem(item);
            }

            bool isRend = true;
            int count = ViewProxy.GetSlideLayoutCount(id);
            if (item.Layouts != null && count == item.Layouts.Count)
            {
                isRend = false;
            }

            double ratio = ViewProxy.GetPageSizeRatio();
            if (isRend)
            {
                item.Clear();
                for (int i = 0; i < count; i++)
                {
                    HslThumbnailTreeItem layoutItem = new HslThumbnailTreeItem(
                        HslApp.ControlEngine, "", 0, true);
                    layoutItem.MasterItem = item;
                    layoutItem.PageAspectRatio = ratio;
                    layoutItem.IsMouseHover = false;
                    item.AddItem(layoutItem);
                }
            }
            else
            {
                foreach (HslThumbnailTreeItem it in item.Layouts)
                    it.IsDirty = true;
            }

            item.PageAspectRatio = ratio;
            item.IsMouseHover = false;
            item.IsAnimationEffect = true;
            item.IsDirty = true;
            View.InsertItem(item, index);
        }

        /// <summary>
        /// 交换母区
        /// </summary>
        /// <param name="id">母区ID</param>
        /// <param name="index">母区索引</param>
        public void SwapSlideMaster(string id, int index)
        {
            if (ViewProxy == null || View == null)
                return;

            // The preparation matches AddSlideMaster. The item is then placed with SetItem at the
            // given index, replacing whatever the control holds there.
            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                {
                    item = new HslThumbnailTreeItem(HslApp.ControlEngine, id, 0, false);
                }

                AddCacheItem(item);
            }

            bool isRend = true;
            int count = ViewProxy.GetSlideLayoutCount(id);
            if (item.Layouts != null && count == item.Layouts.Count)
            {
                isRend = false;
            }

            double ratio = ViewProxy.GetPageSizeRatio();
            if (isRend)
            {
                item.Clear();
                for (int i = 0; i < count; i++)
                {
                    HslThumbnailTreeItem layoutItem = new HslThumbnailTreeItem(
                        HslApp.ControlEngine, "", 0, true);
                    layoutItem.MasterItem = item;
                    layoutItem.PageAspectRatio = ratio;
                    layoutItem.IsMouseHover = false;
                    item.AddItem(layoutItem);
                }
            }
            else
            {
                foreach (HslThumbnailTreeItem it in item.Layouts)
                    it.IsDirty = true;
            }

            item.PageAspectRatio = ratio;
            item.IsMouseHover = false;
            item.IsAnimationEffect = true;
            item.IsDirty = true;
            View.SetItem(item, index);
        }

        /// <summary>
        /// 移除母区
        /// </summary>
        /// <param name="id">母区ID</param>
        public void RemoveSlideMaster(string id)
        {
            if (ViewProxy == null || View == null)
                return;

            // A master that is neither cached nor in the control is ignored. A master found only
            // in the control is cached before it is flagged and removed by GUID.
            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = View.GetItemAt(id);
                if (item == null)
                    return;

                AddCacheItem(item);
            }

            item.IsAnimationEffect = true;
            item.IsDirty = true;
            View.RemoveItem(id);
        }

        /// <summary>
        /// 添加布局
        /// </summary>
        /// <param name="id">布局ID</param>
        /// <param name="masterId">母区ID</param>
        public void AddSlideLayout(string id, string masterId)
        {
            if (ViewProxy == null || View == null)
                return;

            // The parent master must already be in the cache. Unlike RemoveSlideLayout, a cache
            // miss is not looked up in the control, and the call is dropped.
            HslThumbnailTreeItem parentItem = GetCacheItem(masterId);
            if (parentItem == null)
            {
                return;
            }

            // The layout is looked up in the cache, then among the parent's children, or newly
            // created with its real GUID, and it is cached. It is then appended to the parent.
            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = parentItem.GetItemAt(id);
                if (item == null)
                {
                    item = new HslThumbnailTreeItem(HslApp.ControlEngine, id, 0, true);
                }

                AddCacheItem(item);
            }

            item.MasterItem = parentItem;
            item.PageAspectRatio = (double)ViewProxy.GetPageSizeRatio();
            item.IsMouseHover = false;
            item.IsAnimationEffect = true;
            item.IsDirty = true;
            parentItem.AddItem(item);
        }

        /// <summary>
        /// 插入布局
        /// </summary>
        /// <param name="id">布局ID</param>
        /// <param name="index">布局索引</param>
        /// <param name="masterId">母区ID</param>
        public void InsertSlideLayout(string id, int index, string masterId)
        {
            if (ViewProxy == null || View == null)
                return;

            // Same lookups as AddSlideLayout: a parent master missing from the cache drops the
            // call. The layout is inserted at the given child index instead of appended.
            HslThumbnailTreeItem parentItem = GetCacheItem(masterId);
            if (parentItem == null)
            {
                return;
            }

            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = parentItem.GetItemAt(id);
                if (item == null)
                {
                    item = new HslThumbnailTreeItem(HslApp.ControlEngine, id, 0, true);
                }

                AddCacheItem(item);
            }

            item.MasterItem = parentItem;
            item.PageAspectRatio = (double)ViewProxy.GetPageSizeRatio();
            item.IsMouseHover = false;
            item.IsDirty = true;
            item.IsAnimationEffect = true;
            parentItem.InsertItem(item, index);
        }

        /// <summary>
        /// 移除布局
        /// </summary>
        /// <param name="id">布局ID</param>
        /// <param name="masterId">母区ID</param>
        public void RemoveSlideLayout(string id, string masterId)
        {
            if (ViewProxy == null || View == null)
                return;

            // Here the parent is looked up in the cache and then in the control. A layout found in
            // neither the cache nor the parent's children is ignored.
            HslThumbnailTreeItem parentItem = GetCacheItem(masterId);
            if (parentItem == null)
            {
                parentItem = View.GetItemAt(masterId);
                if (parentItem == null)
                {
                    return;
                }
            }

            HslThumbnailTreeItem item = GetCacheItem(id);
            if (item == null)
            {
                item = parentItem.GetItemAt(id);
                if (item == null)
                    return;

                AddCacheItem(item);
            }

            item.MasterItem = parentItem;
            // The child is removed from its parent by GUID, and the animation and dirty flags are
            // set on the detached item afterwards.
            parentItem.RemoveItem(id);

            item.IsAnimationEffect = true;
            item.IsDirty = true;
        }

        /// <summary>
        /// 设置幻灯片节
        /// </summary>
        public void SetSlideSections()
        {
        }

        /// <summary>
        /// 添加幻灯片节
        /// </summary>
        public void AddSlideSection()
        {
        }

        /// <summary> 
        /// 插入幻灯片节
        /// </summary>
        public void InsertSlideSection()
        {
        }

        /// <summary>
        /// 移除幻灯片节
        /// </summary>
        public void RemoveSlideSection()
        {
        }

        /// <summary>
        /// 节属性发生变化
        /// </summary>
        /// <param name="id">节ID</param>
        public void NotifySectionProperty(string id)
        {
        }

        /// <summary>
        /// 设置视图焦点
        /// </summary>
        public void SetFocus()
        {
            // Forwards focus to the proxy. After Dispose, ViewProxy is null and the call does
            // nothing.
            if (ViewProxy != null)
                ViewProxy.SetFocus();
        }

        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <param name="isSave">是否是保存操作</param>
        public void Serialize(bool isSave)
        {
            // Forwards the save or load flag to the proxy, if one is still held.
            if (ViewProxy != null)
                ViewProxy.Serialize(isSave);
        }
        #endregion

        /// <summary>
        /// 清空视图
        /// </summary>
        public void ResetView()
        {
            if (View == null)
                return;

            // Unlike Dispose, the queue is emptied but kept, so caching keeps working when the
            // tree is rebuilt later.
            if (m_CacheItem != null)
            {
                foreach (HslThumbnailViewItemCache item in m_CacheItem)
                    item.Dispose();
                m_CacheItem.Clear();
            }

            View.Clear(true);
        }

        /// <summary>
        /// 工作页定位
        /// </summary>
        public void ResetScrollPosWorkPage()
        {
            if (View == null || ViewProxy == null)
                return;

            // Runs synchronously and calls the control with flags (true, false), whereas
            // ResetScrollPos posts its call and uses (false, true).
            View.ResetScrollPos(ViewProxy.GetWorkingPageIndex(), true, false);
        }

        /// <summary>
        /// 更新缩略图大小
        /// </summary>
        public void UpdateThumbnailSize()
        {
            // Posted at Background priority. The proxy is asked only once the control has loaded.
            // View must be non-null when this method is called.
            View.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (ViewProxy != null && View.IsLoaded)
                {
                    ViewProxy.UpdateThumbnailSize();
                }
            }), System.Windows.Threading.DispatcherPriority.Background, null);
        }

        /// <summary>
        /// 应用程序空闲操作
        /// </summary>
        public void OnIdle()
        {
            
        }

        #region 工程方法

        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            // Every handler subscribed here is removed in UnregisterEvent. A handler added here
            // without a matching removal would leave the control holding a delegate to this object
            // after Dispose.
            View.ViewLoadedEvent += View_ViewLoadedEvent;
            View.ExecuteAddSelectPage += View_ExecuteAddSelectPage;
            View.ExecuteKeyEvent += View_ExecuteKeyEvent;
            View.SetFocusEvent += View_SetFocusEvent;
            View.ExecuteContextMenu += View_ExecuteContextMenu;
            View.ExecuteInsertCursor += View_ExecuteInsertCursor;
            View.ExecuteMoveItem += View_ExecuteMoveItem;
            View.ExecuteCopyMoveItem += View_ExecuteCopyMoveItem;
            View.ExecuteAction += View_ExecuteAction;
            View.ExecutePreviewAnimation += View_ExecutePreviewAnimation;
        }

        /// <summary>
        /// 注销事件
        /// </summary>
        private void UnregisterEvent()
        {
            View.ViewLoadedEvent -= View_ViewLoadedEvent;
            View.ExecuteAddSelectPage -= View_ExecuteAddSelectPage;
            View.ExecuteKeyEvent -= View_ExecuteKeyEvent;
            View.SetFocusEvent -= View_SetFocusEvent;
            View.ExecuteContextMenu -= View_ExecuteContextMenu;
            View.ExecuteInsertCursor -= View_ExecuteInsertCursor;
            View.ExecuteMoveItem -= View_ExecuteMoveItem;
            View.ExecuteCopyMoveItem -= View_ExecuteCopyMoveItem;
            View.ExecuteAction -= View_ExecuteAction;
            View.ExecutePreviewAnimation -= View_ExecutePreviewAnimation;
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 获取缓冲项
        /// </summary>
        /// <param name="pageGUID">页id</param>
        /// <returns>HslThumbnailTreeItem</returns>
        private HslThumbnailTreeItem GetCacheItem(string pageGUID)
        {
            // A linear scan that returns the first entry, which is the oldest, whose GUID matches.
            // AddCacheItem does not check for duplicates. A null or empty GUID always yields null.
            if (string.IsNullOrEmpty(pageGUID))
                return null;

            foreach (HslThumbnailViewItemCache item in m_CacheItem)
            {
                if (item.PageGUID == pageGUID)
                {
                    return item.Item as HslThumbnailTreeItem;
                }
            }

            return null;
        }

        /// <summary>
        /// 添加缓冲项
        /// </summary>
        /// <param name="item">缩略图项</param>
        public void AddCacheItem(HslThumbnailTreeItem item)
        {
            // The queue is a bounded FIFO. When it is full, the oldest entry is dropped before the
            // new one is added, so the count never exceeds MaxCacheItemCount. With a limit of 3
            // and entries A, B, C, adding D drops A.
            if (m_CacheItem.Count == HslThumbnailViewItemCache.MaxCacheItemCount)
            {
                m_CacheItem.Dequeue();
            }

            m_CacheItem.Enqueue(new HslThumbnailViewItemCache(item.PageGUID, item));
        }

        /// <summary>
        /// 刷新缩略图和选中页
        /// </summary>
        /// <param name="left">刷新区域</param>
        /// <param name="top">刷新区域</param>
        /// <param name="width">刷新区域</param>
        /// <param name="height">刷新区域</param>
        /// <param name="isErase">绘制是否擦除背景</param>
        private void Invalidate(int left, int top, int width, int height, bool isErase)
        {
            if (View == null || ViewProxy == null)
                return;

            // Only the visible tree items are handed to the updater. Other items in the list are
            // skipped, and a null list skips this step.
            List<HslThumbnailItemBase> items = View.GetVisibleItems();
            if (items != null)
            {
                HslThumbnailTreeItem re;
                foreach (HslThumbnailItemBase item in items)
                {
                    re = item as HslThumbnailTreeItem;
                    if (re == null)
                        continue;

                    UpdateThumbnail.UpdateData(re);
                }
            }

            // After the visible items, the proxy's selection and working page are applied, then
            // the insert cursor. Finally the application-wide updater manager is asked to update
            // at all priorities.
            SetSelectPage();

            UpdateThumbnail.UpdateDirect(View.GetItemAt(ViewProxy.GetWorkingPageIndex()));

            SetSelectPage();

            SetInsertCursor();

            HslApp.ControlEngine.UpdaterManager.Update(0, Hnc.Controls.Views.FrameWindow.UpdatePriority.All);
        }

        /// <summary>
        /// 选中子项同步
        /// </summary>
        private void SetSelectPage()
        {
            if (View == null || ViewProxy == null)
                return;
            // The selection is replaced, not merged: the control's selection is cleared, then set
            // to exactly the indexes the proxy reports, all while the event lock is on.
            View.IsEventLock = true;
            View.ClearSelectedItems();
            
            int[] index = ViewProxy.GetSelectPageIndexs();
            View.SetSelectedItemsIndex(index);
            View.IsEventLock = false;
        }

        /// <summary>
        /// 插入光标同步
        /// </summary>
        private void SetInsertCursor()
        {
            if (View == null || ViewProxy == null)
                return;

            // With no insert cursor from the proxy nothing changes. Otherwise its group index,
            // item index and validity replace the control's insert data, and the adorner is
            // redrawn under the event lock.
            HslThumbnailInsertCursor insertCursor = ViewProxy.GetInsertCursor();
            if (insertCursor == null)
                return;
            View.IsEventLock = true;
            View.InsertData = new HslThumbnailInsertData(insertCursor.GetGroupIndex(),
                insertCursor.GetItemIndex(), insertCursor.IsValid());
            View.UpdateAdorner();
            View.IsEventLock = false;
        }

        /// <summary>
        /// 刷新一个缩略图
        /// </summary>
        /// <param name="item">缩略图项</param> 
        private void UpdateThumbnailItem(HslThumbnailTreeItem item)
        {
            if (View == null || ViewProxy == null || UpdateThumbnail == null)
                return;

            // The item's data is refreshed first and then the item is queued for redrawing. Any
            // missing participant makes the call a no-op.
            UpdateThumbnail.UpdateData(item);
            UpdateThumbnail.AddItem(item);
        }

        /// <summary>
        /// 更新可见区的缩略图
        /// </summary>
        private void UpdateVisibleThumbnail()
        {
            // Posted at Background priority, so the visible item list is read when the posted call
            // runs rather than when it is queued.
            View.Dispatcher.BeginInvoke(new Action(() =>
            {
                if (View == null || ViewProxy == null || UpdateThumbnail == null)
                    return;

                UpdateThumbnail.AddItems(View.GetVisibleItems());
            }), System.Windows.Threading.DispatcherPriority.Background, null);
        }
        #endregion
    }
}

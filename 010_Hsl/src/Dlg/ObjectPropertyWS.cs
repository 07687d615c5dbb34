/*
 * Runs a property workspace panel that shows one of three views for the current frame: ink
 * properties when the frame reports ink, shape properties when shapes are selected, and background
 * properties otherwise. Update and UpdateItem choose the visible view and set the caption. The
 * first time a tab is shown, they look up its controls by id and store them in small nested
 * control-set objects. Each set subscribes its own handlers to those controls, and every handler
 * edits control state and then passes a container widget or gradient slider to
 * HslApp.ActorManager.Run. The control sets stay null until the Initialized event creates them and
 * clears the once-only setup flags, so that event must come before the first view update.
 */
using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using System;

namespace Hsl.Dlg
{
    /// <summary>
    /// 对象属性对话框
    /// </summary>
    public class ObjectPropertyWS : WorkspaceItem
    {
        #region 类成员变量
        /// <summary>
        /// 对象属性-填充-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_FillGradientControlSet;
        /// <summary>
        /// 对象属性-轮廓-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_OutlineGradientControlSet;
        /// <summary>
        /// 对象属性-文字-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_TextGradientControlSet;
        /// <summary>
        /// 对象属性-文字轮廓-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_TextOutlineGradientControlSet;
        /// <summary>
        /// 对象属性-背景-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_BackgroundGradientControlSet;
        /// <summary>
        /// 对象属性-标记-填充-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_MarkerFillGradientControlSet;
        /// <summary>
        /// 对象属性-标记-轮廓-渐变类成员控件集合
        /// </summary>
        private GradientControlSet m_MarkerOutlineGradientControlSet;

        /// <summary>
        /// 对象属性-填充-图片类成员控件集合-偏移窗口
        /// </summary>
        private OffsetRectControlSet m_ImageOffsetRectControlSet = null;
        /// <summary>
        /// 对象属性-填充-图片类成员控件集合-平铺窗口
        /// </summary>
        private TileControlSet m_ImageTileControlSet = null;
        /// <summary>
        /// Offset-rectangle controls of the chart series marker's image fill page, filled by
        /// InitImageTab when the series option sub-tab is first set up.
        /// </summary>
        private OffsetRectControlSet m_MarkerImageOffsetRectControlSet = null;
        /// <summary>
        /// Tile controls of the marker's image fill page; SetTileCommand pairs them with the offset
        /// set above.
        /// </summary>
        private TileControlSet m_MarkerImageTileControlSet = null;
        /// <summary>
        /// Tile style toggle on the marker image page; it is looked up and subscribed only when the
        /// series option sub-tab is first initialized, and stays null until then.
        /// </summary>
        private Check m_MarkerTileCheck = null;
        /// <summary>
        /// 对象属性-填充-图片类成员控件集合-平铺风格切换按钮
        /// </summary>
        private Check m_TileCheck;
        /// <summary>
        /// 对象属性-文字-填充-图片类-偏移窗口
        /// </summary>
        private OffsetRectControlSet m_TextImageOffsetRectControlSet;
        /// <summary>
        /// 对象属性-文字-填充-图片类-平铺窗口
        /// </summary>
        private TileControlSet m_TextImageTileControlSet;
        /// <summary>
        /// 对象属性-文字-填充-图片类-平铺风格切换按钮
        /// </summary>
        private Check m_TextTileCheck;
        /// <summary>
        /// 背景属性-图片类成员控件集合-偏移窗口
        /// </summary>
        private OffsetRectControlSet m_BackgroundOffsetRectControlSet;
        /// <summary>
        /// 背景属性-图片类成员控件集合-平铺窗口
        /// </summary>
        private TileControlSet m_BackgroundTileControlSet;
        /// <summary>
        /// 对象属性-图片-水印效果
        /// </summary>
        private WaterMarkControlSet m_WaterMarkControlSet;
        /// <summary>
        /// 背景属性-图片类成员控件集合-平铺风格切换按钮
        /// </summary>
        private Check m_BackgroundTileCheck;
        #endregion

        #region 属性
        /// <summary>
        /// 获取或设置背景属性对话框中的分隔窗是否初始化
        /// </summary>
        private bool IsInitBackgroundTab { get; set; }
        /// <summary>
        /// 获取或设置绘图属性对话框中的子TabItem窗口是否初始化
        /// </summary>
        private bool IsInitDrawProperty { get; set; }
        /// <summary>
        /// 获取或设置对象属性中的文本属性子TabItem窗口是否初始化
        /// </summary>
        private bool IsInitTextProperty { get; set; }
        /// <summary>
        /// 获取或设置对象属性图片属性子TabItem窗口是否初始化
        /// </summary>
        private bool IsInitPictureProperty { get; set; }
        /// <summary>
        /// 序列特性分隔窗口是否初始化
        /// </summary>
        private bool IsInitChartSeriesProperty { get; set; }
        /// <summary>
        /// 文本框图属性
        /// </summary>
        private bool IsInitDiagramTextProperty { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// Binds the workspace to the shared control engine and leaves building the control sets to
        /// the Initialized event, so every control set stays null until that event fires.
        /// </summary>
        public ObjectPropertyWS()
            : base(HslApp.ControlEngine)
        {
            // OnInitialized runs when the base class raises Initialized; the flag assignments
            // below only give a defined starting state before that happens.
            this.Initialized += new EventHandler(OnInitialized);
            this.IsInitBackgroundTab = false;
            this.IsInitDrawProperty = false;
            this.IsInitTextProperty = false;
            this.IsInitPictureProperty = false;
            this.IsInitChartSeriesProperty = false;
            this.IsInitDiagramTextProperty = false;
        }

        /// <summary>
        /// 工作区初始化时收到此事件
        /// </summary>
        /// <param name="sender">系统消息的发送者</param>
        /// <param name="e">事件附带参数</param>
        private void OnInitialized(object sender, EventArgs e)
        {
            // Clearing every once-only flag means that after each Initialized event, the next
            // UpdateItem looks up and wires the tabs again, this time into the fresh control sets
            // created below.
            this.IsInitBackgroundTab = false;
            this.IsInitDrawProperty = false;
            this.IsInitTextProperty = false;
            this.IsInitPictureProperty = false;
            this.IsInitChartSeriesProperty = false;
            this.IsInitDiagramTextProperty = false;
            // Each set starts empty, and its control references are filled only when the tab
            // holding them is first set up. The tile toggle checks are not created here; they are
            // found in the layout during that setup.
            m_FillGradientControlSet = new GradientControlSet();
            m_OutlineGradientControlSet = new GradientControlSet();
            m_TextGradientControlSet = new GradientControlSet();
            m_TextOutlineGradientControlSet = new GradientControlSet();
            m_BackgroundGradientControlSet = new GradientControlSet();
            m_MarkerFillGradientControlSet = new GradientControlSet();
            m_MarkerOutlineGradientControlSet = new GradientControlSet();
            m_ImageOffsetRectControlSet = new OffsetRectControlSet();
            m_ImageTileControlSet = new TileControlSet();
            m_TextImageOffsetRectControlSet = new OffsetRectControlSet();
            m_TextImageTileControlSet = new TileControlSet();
            m_BackgroundOffsetRectControlSet = new OffsetRectControlSet();
            m_BackgroundTileControlSet = new TileControlSet();
            m_MarkerImageOffsetRectControlSet = new OffsetRectControlSet();
            m_MarkerImageTileControlSet = new TileControlSet();
            // The watermark set must exist before the picture sub-tab is set up, because that case
            // writes into it without a null check.
            m_WaterMarkControlSet = new WaterMarkControlSet();
        }
        #endregion

        #region 事件处理函数
        /// <summary>
        /// 填充类图片-平铺风格切换按钮
        /// </summary>
        private void m_TileCheck_Commanding(object sender, EventArgs e)
        {
            // SetTileCommand returns the result of ActorManager.Run, and focus goes back to the
            // main view only when that result is true. This fill-page handler is the only one of
            // the four toggle handlers that moves focus.
            if (this.SetTileCommand(m_TileCheck.IsChecked, m_ImageTileControlSet, m_ImageOffsetRectControlSet))
            {
                HslApp.Instance.Current.SetFocusMainView();
            }
        }

        /// <summary>
        /// 文字填充类图片-平铺风格切换按钮
        /// </summary>
        private void m_TextTileCheck_Commanding(object sender, EventArgs e)
        {
            // Same switch for the text fill page, but the result is discarded, so focus stays
            // where it is.
            this.SetTileCommand(m_TextTileCheck.IsChecked, m_TextImageTileControlSet, m_TextImageOffsetRectControlSet);
        }

        /// <summary>
        /// 背景填充类图片-平铺风格切换按钮
        /// </summary>
        private void m_BackgroundTileCheck_Commanding(object sender, EventArgs e)
        {
            // Same switch for the background image page; the result is discarded.
            this.SetTileCommand(m_BackgroundTileCheck.IsChecked, m_BackgroundTileControlSet, m_BackgroundOffsetRectControlSet);
        }

        /// <summary>
        /// 标记填充类图片-平铺风格切换按钮
        /// </summary>
        private void m_MarkerTileCheck_Commanding(object sender, EventArgs e)
        {
            // Same switch for the marker image page of a chart series; the result is discarded.
            this.SetTileCommand(m_MarkerTileCheck.IsChecked, m_MarkerImageTileControlSet, m_MarkerImageOffsetRectControlSet);
        }
        #endregion

        #region 其它类成员函数
        /// <summary>
        /// 对UI布局工作区进行自动更新
        /// </summary>
        /// <param name="flag">标记</param>
        public override void Update(int flag)
        {
            // Nothing is refreshed while the workspace is hidden. The checks that follow also
            // return quietly when there is no current frame or frame window, or when that window
            // holds an update lock.
            if (Visibility != AttrType.Visibility.On)
            {
                return;
            }

            // The current frame is the source of both the selection count and the ink state used
            // below.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            if (frame.FrameWindow == null)
            {
                return;
            }

            // While the window holds an update lock, neither UpdateItem nor base.Update runs, so
            // the panel keeps its old view until a later Update call after the lock is released.
            if (frame.FrameWindow.IsUpdateLock)
            {
                return;
            }

            // Selection count and ink state are read once from the frame, and together they decide
            // both the caption and which view is shown.
            this.UpdateItem(frame.GetSelectShapeCount(), frame.IsInk());

            // The base update runs last, after the visible view has been chosen.
            base.Update(flag);
        }

        /// <summary>
        /// 更新标题
        /// </summary>
        public override void UpdateCaption()
        {
            // Without a frame, or without the frame's UI helper, the caption falls back to the
            // background title; otherwise the private overload picks the title from the selection.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                Caption = HslApp.ControlEngine.StringManager.GetString("IDS_BackgroundDlg", false);
                return;
            }

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                Caption = HslApp.ControlEngine.StringManager.GetString("IDS_BackgroundDlg", false);
                return;
            }

            // Uses the same inputs as Update, so the caption and the visible view agree.
            this.UpdateCaption(frame.GetSelectShapeCount(), frame.IsInk());
        }

        /// <summary>
        /// 更新分隔窗口项
        /// </summary>
        /// <param name="selectShapeCount">选中图形个数</param>
        /// <param name="isInk">是否为墨迹</param>
        public void UpdateItem(int selectShapeCount, bool isInk)
        {
            // This checks VisibilityStatus, whereas Update checks Visibility; a direct call made
            // while the status is not On changes nothing, not even the caption.
            if (VisibilityStatus != AttrType.Visibility.On)
            {
                return;
            }

            // 第1项：图形属性
            IView view1 = Find("IDC_ShapeProperty", false);
            // 第2项：背景属性
            IView view2 = Find("IDC_BackgroundProperty", false);
            // 第2项：背景渐变属性
            IView view4 = Find("IDC_BackgroundPropertyLinear", false);
            // 第3项：墨迹属性
            IView view3 = Find("IDC_InkProperty", false);

            // The caption is set before the Workspace check, so it changes even when the method
            // then returns without switching views.
            this.UpdateCaption(selectShapeCount, isInk);
            // Ink takes priority over selection: with isInk true the ink view is shown even if
            // shapes are selected. For example, selectShapeCount 3 with isInk false shows the
            // shape view, while 0 with false shows both background views.
            if (isInk)
            {
                if (this.Workspace == null)
                {
                    return;
                }

                // Update(-1) is called only when a view changes from another state to On, so
                // repeated updates with the same selection do not refresh a view that is already
                // visible. Any of the four views may be missing from the layout, and each one is
                // null-checked separately.
                if (view3 != null && view3.Visibility != AttrType.Visibility.On)
                {
                    view3.Visibility = AttrType.Visibility.On;
                    view3.Update(-1);
                }

                // The other three views are switched off without an update call.
                if (view1 != null) view1.Visibility = AttrType.Visibility.Off;
                if (view2 != null) view2.Visibility = AttrType.Visibility.Off;
                if (view4 != null) view4.Visibility = AttrType.Visibility.Off;
            }
            else if (selectShapeCount > 0)
            {
                if (this.Workspace == null)
                {
                    return;
                }

                // Only the sub-tab currently selected in the shape view is initialized; the other
                // sub-tabs are set up on a later update in which they are the selected one.
                Tab shapePropertyTab = view1 as Tab;
                if (shapePropertyTab != null)
                {
                    this.InitShapeTabItem(shapePropertyTab.SelectedTabItem);
                }

                if (view1 != null && view1.Visibility != AttrType.Visibility.On)
                {
                    view1.Visibility = AttrType.Visibility.On;
                    view1.Update(-1);
                }

                // The background and ink views are hidden in this branch.
                if (view2 != null) view2.Visibility = AttrType.Visibility.Off;
                if (view4 != null) view4.Visibility = AttrType.Visibility.Off;
                if (view3 != null) view3.Visibility = AttrType.Visibility.Off;
            }
            else
            {
                // The background branch covers no ink and zero (or negative) selection counts.
                if (this.Workspace == null)
                {
                    return;
                }

                // Background setup runs at most once per Initialized cycle, guarded by
                // IsInitBackgroundTab.
                this.InitBackgroundTabItem();
                if (view1 != null) view1.Visibility = AttrType.Visibility.Off;
                // The main background view and the background gradient view are shown together in
                // this branch and hidden together in the other two.
                if (view2 != null && view2.Visibility != AttrType.Visibility.On)
                {
                    view2.Visibility = AttrType.Visibility.On;
                    view2.Update(-1);
                }
                if (view4 != null && view4.Visibility != AttrType.Visibility.On)
                {
                    view4.Visibility = AttrType.Visibility.On;
                    view4.Update(-1);
                }

                if (view3 != null) view3.Visibility = AttrType.Visibility.Off;
            }
        }

        /// <summary>
        /// Looks up the nine gradient editing controls by id anywhere in the subtree of tabItem and
        /// stores them in controlSet. A control whose id is absent or whose type does not match is
        /// stored as null. Nothing is subscribed here; InitGradientCtrlEvent does that afterwards,
        /// so the two must be called in this order.
        /// </summary>
        private void InitControls                (
            TabItem         tabItem             ,
            GradientControlSet controlSet)
        {
            // A null set means OnInitialized has not run yet, and there is nowhere to store the
            // controls.
            if (controlSet == null)
            {
                return;
            }

            /// 渐变控件
            GradationSlider gradationSlider = tabItem.Find("IDC_GradationSlider", true) as GradationSlider;
            Combo gradientStopsCombo = tabItem.Find("IDC_GradationStopsCombo", true) as Combo;
            Spin gradientPositionSpin = tabItem.Find("IDC_GradationPosition", true) as Spin;
            ColorButton gradientColorButton = tabItem.Find("IDC_GradationStopColor", true) as ColorButton;
            ColorPicker gradientColorPicker = tabItem.Find("IDC_GradationStopColorPicker", true) as ColorPicker;
            Slider gradientTransparancySlider = tabItem.Find("IDC_GradientStopTransparencySlider", true) as Slider;
            Spin gradientTransparancySpin = tabItem.Find("IDC_GradientStopTransparencySpin", true) as Spin;
            Button gradientAddStop = tabItem.Find("IDC_GradationAddStop", true) as Button;
            Button gradientDeleteStop = tabItem.Find("IDC_GradationDeleteStop", true) as Button;

            controlSet.gradationSlider = gradationSlider;
            controlSet.gradientStopsCombo = gradientStopsCombo;
            controlSet.gradientPositionSpin = gradientPositionSpin;
            controlSet.gradientColorButton = gradientColorButton;
            controlSet.gradientColorPicker = gradientColorPicker;
            controlSet.gradientTransparancySlider = gradientTransparancySlider;
            controlSet.gradientTransparancySpin = gradientTransparancySpin;
            controlSet.gradientAddStop = gradientAddStop;
            controlSet.gradientDeleteStop = gradientDeleteStop;
        }

        /// <summary>
        /// 初始化背景属性Tab页
        /// </summary>
        private void InitBackgroundTabItem()
        {
            // Once-only guard: after a full setup the flag is set, and later calls return at once
            // until OnInitialized clears it.
            if (this.IsInitBackgroundTab)
            {
                return;
            }

            /// 渐变tabItem
            TabItem backgroundGradientTabItem = this.Find("IDC_BackgroundGradationTabItem", true) as TabItem;
            // The background gradient page is searched across the whole workspace rather than
            // within one view.
            this.InitControls(backgroundGradientTabItem, m_BackgroundGradientControlSet);
            /// 图片tabItem
            TabItem backgroundImageTabItem = this.Find("IDC_BackgroundFillImageTabItem", true) as TabItem;
            // The image page is optional; without it, the background offset and tile sets keep
            // null control references and no tile toggle is subscribed.
            if (backgroundImageTabItem != null)
            {
                this.InitImageTab(backgroundImageTabItem, m_BackgroundOffsetRectControlSet, m_BackgroundTileControlSet);
                m_BackgroundTileCheck = backgroundImageTabItem.Find("IDC_ImageBrushTileStyle", true) as Check;
                if (m_BackgroundTileCheck != null)
                {
                    m_BackgroundTileCheck.Commanding += new EventHandler(m_BackgroundTileCheck_Commanding);
                }
            }
            /// 渐变控件加载
            this.InitGradientCtrlEvent(m_BackgroundGradientControlSet);
            // The flag is set after all subscriptions, so each handler is attached once per
            // Initialized cycle.
            this.IsInitBackgroundTab = true;
        }

        /// <summary>
        /// 初始化图形属性的子项
        /// </summary>
        /// <param name="tabItem">相应的TabItem项</param>
        private void InitShapeTabItem(TabItem tabItem)
        {
            // Called with the shape tab's selected sub-tab, which may be null when nothing is
            // selected.
            if (tabItem == null)
            {
                return;
            }

            // The sub-tab id decides what to wire, and each case has its own flag, so switching
            // between sub-tabs wires each one only the first time. Unknown ids do nothing.
            switch (tabItem.Id)
            {
                case "IDC_DrawingProperty":
                    if (this.IsInitDrawProperty)
                    {
                        return;
                    }

                    /// 渐变tabItem
                    TabItem fillGradientTabItem = tabItem.Find("IDC_FillGradationTabItem", true) as TabItem;
                    // Fill and outline gradients use separate control sets, so each edits the
                    // stops of its own slider.
                    this.InitControls(fillGradientTabItem, m_FillGradientControlSet);

                    /// 渐变tabItem
                    TabItem outlineGradientTabItem = tabItem.Find("IDC_OutlineGradationTabItem", true) as TabItem;
                    this.InitControls(outlineGradientTabItem, m_OutlineGradientControlSet);

                    /// 图片tabItem
                    TabItem fillImageTabItem = tabItem.Find("IDC_FillImageTabItem", true) as TabItem;
                    if (fillImageTabItem != null)
                    {
                        // The fill image page gets its offset and tile sets wired before its tile
                        // style toggle is looked up and subscribed.
                        this.InitImageTab(fillImageTabItem, m_ImageOffsetRectControlSet, m_ImageTileControlSet);
                        m_TileCheck = fillImageTabItem.Find("IDC_ImageBrushTileStyle", true) as Check;
                        if (m_TileCheck != null)
                        {
                            m_TileCheck.Commanding += new EventHandler(m_TileCheck_Commanding);
                        }
                    }

                    /// 渐变控件加载
                    this.InitGradientCtrlEvent(m_FillGradientControlSet);

                    /// 渐变控件加载
                    this.InitGradientCtrlEvent(m_OutlineGradientControlSet);

                    // Marks the drawing sub-tab as wired for this Initialized cycle.
                    this.IsInitDrawProperty = true;
                    break;
                case "IDC_TextProperty":
                    /// 文本渐变Tabitem在图框属性中
                    if (this.IsInitTextProperty)
                    {
                        return;
                    }

                    /// 渐变tabItem
                    TabItem textGradientTabItem = this.Find("IDC_TextGradationTabItem", true) as TabItem;
                    this.InitControls(textGradientTabItem, m_TextGradientControlSet);

                    TabItem textOutlineGradientTabItem = this.Find("IDC_TextOutlineGradationTabItem", true) as TabItem;
                    this.InitControls(textOutlineGradientTabItem, m_TextOutlineGradientControlSet);

                    /// 图片tabItem
                    TabItem textFillImageTabItem = tabItem.Find("IDC_TextFillImageTabItem", true) as TabItem;
                    if (textFillImageTabItem != null)
                    {
                        this.InitImageTab(textFillImageTabItem, m_TextImageOffsetRectControlSet, m_TextImageTileControlSet);
                        m_TextTileCheck = textFillImageTabItem.Find("IDC_ImageBrushTileStyle", true) as Check;
                        if (m_TextTileCheck != null)
                        {
                            m_TextTileCheck.Commanding += new EventHandler(m_TextTileCheck_Commanding);
                        }
                    }

                    /// 渐变控件加载
                    this.InitGradientCtrlEvent(m_TextGradientControlSet);

                    /// 渐变控件加载
                    this.InitGradientCtrlEvent(m_TextOutlineGradientControlSet);

                    // Marks the text sub-tab as wired for this Initialized cycle.
                    this.IsInitTextProperty = true;
                    break;
                case "IDC_Picture":
                    if (this.IsInitPictureProperty)
                    {
                        return;
                    }

                    // The picture page finds its container in the whole workspace and then the
                    // five watermark controls inside that container.
                    Linear winPictureHandler = this.Find("IDC_PictureHandler", true) as Linear;
                    m_WaterMarkControlSet.brightnessSlider = (winPictureHandler.Find("IDC_BrightnessSlider", true) as Slider);
                    m_WaterMarkControlSet.brightnessSpin = (winPictureHandler.Find("IDC_BrightnessSpin", true) as Spin);
                    m_WaterMarkControlSet.contrastSlider = (winPictureHandler.Find("IDC_ContrastSlider", true) as Slider);
                    m_WaterMarkControlSet.contrastSpin = (winPictureHandler.Find("IDC_ContrastSpin", true) as Spin);
                    m_WaterMarkControlSet.watermarkEffect = (winPictureHandler.Find("IDC_WaterMark", true) as Check);

                    // All five controls share one handler, which keeps the watermark check in step
                    // with the brightness and contrast values.
                    m_WaterMarkControlSet.brightnessSlider.Commanding += m_WaterMarkControlSet.waterMarkControlSet_Commanding;
                    m_WaterMarkControlSet.brightnessSpin.Commanding += m_WaterMarkControlSet.waterMarkControlSet_Commanding;
                    m_WaterMarkControlSet.contrastSlider.Commanding += m_WaterMarkControlSet.waterMarkControlSet_Commanding;
                    m_WaterMarkControlSet.contrastSpin.Commanding += m_WaterMarkControlSet.waterMarkControlSet_Commanding;
                    m_WaterMarkControlSet.watermarkEffect.Commanding += m_WaterMarkControlSet.waterMarkControlSet_Commanding;

                    // Marks the picture sub-tab as wired for this Initialized cycle.
                    this.IsInitPictureProperty = true;
                    break;
                case "IDC_SeriesOption":
                    if (this.IsInitChartSeriesProperty)
                    {
                        return;
                    }

                    // Chart series markers have their own fill and outline gradient sets and their
                    // own image page, wired the same way as the drawing sub-tab.
                    TabItem markerFillGradientTabItem = tabItem.Find("IDC_MarkerFillGradationTabItem", true) as TabItem;
                    this.InitControls(markerFillGradientTabItem, m_MarkerFillGradientControlSet);

                    TabItem markerOutlineGradientTabItem = tabItem.Find("IDC_MarkerOutlineGradationTabItem", true) as TabItem;
                    this.InitControls(markerOutlineGradientTabItem, m_MarkerOutlineGradientControlSet);

                    TabItem markerFillImageTabItem = tabItem.Find("IDC_MarkerFillImageTabItem", true) as TabItem;
                    if (markerFillImageTabItem != null)
                    {
                        this.InitImageTab(markerFillImageTabItem, m_MarkerImageOffsetRectControlSet, m_MarkerImageTileControlSet);
                        m_MarkerTileCheck = markerFillImageTabItem.Find("IDC_ImageBrushTileStyle", true) as Check;
                        if (m_MarkerTileCheck != null)
                        {
                            m_MarkerTileCheck.Commanding += new EventHandler(m_MarkerTileCheck_Commanding);
                        }
                    }

                    /// 渐变控件加载
                    this.InitGradientCtrlEvent(m_MarkerFillGradientControlSet);

                    /// 渐变控件加载
                    this.InitGradientCtrlEvent(m_MarkerOutlineGradientControlSet);

                    // Marks the series option sub-tab as wired for this Initialized cycle.
                    this.IsInitChartSeriesProperty = true;
                    break;
                case "IDC_DiagramText":
                    if (this.IsInitDiagramTextProperty)
                    {
                        return;
                    }

                    // The diagram text sub-tab has no controls to wire here; the case only records
                    // that it has been seen.
                    this.IsInitDiagramTextProperty = true;
                    break;
                default: break;
            }
        }

        /// <summary>
        /// Wires one image fill page: the stretch offsets first, then the tile settings. The offset
        /// part is skipped if its container is absent, and the method returns before the tile part
        /// if the tile container is absent; in either case that set's parent stays null.
        /// </summary>
        private void InitImageTab(
            TabItem imageTabItem       ,
            OffsetRectControlSet offsetRectControlSet,
            TileControlSet tileControlSet)
        {
            if (imageTabItem == null)
            {
                return;
            }

            // The container is kept as parent because every handler in the set runs the container
            // as one command instead of running each spin separately.
            offsetRectControlSet.parent = imageTabItem.Find("IDC_StretchWidgetSet", true) as Linear;
            if (offsetRectControlSet.parent != null)
            {
                offsetRectControlSet.left = offsetRectControlSet.parent.Find("IDC_StretchLeft", true) as Spin;
                offsetRectControlSet.right = offsetRectControlSet.parent.Find("IDC_StretchRight", true) as Spin;
                offsetRectControlSet.top = offsetRectControlSet.parent.Find("IDC_StretchTop", true) as Spin;
                offsetRectControlSet.bottom = offsetRectControlSet.parent.Find("IDC_StretchBottom", true) as Spin;

                // All four offset spins share one handler, which runs the container.
                offsetRectControlSet.left.Commanding += offsetRectControlSet.offsetSpin_Commanding;
                offsetRectControlSet.right.Commanding += offsetRectControlSet.offsetSpin_Commanding;
                offsetRectControlSet.top.Commanding += offsetRectControlSet.offsetSpin_Commanding;
                offsetRectControlSet.bottom.Commanding += offsetRectControlSet.offsetSpin_Commanding;
            }

            // The tile container is looked up independently of the offset container, so a page may
            // have one without the other.
            tileControlSet.parent = imageTabItem.Find("IDC_TileWidgetSet", true) as Linear;
            if (tileControlSet.parent == null)
            {
                return;
            }

            tileControlSet.alignLeftTop = tileControlSet.parent.Find("IDC_TileLeftTop", true) as Button;
            tileControlSet.alignTop = tileControlSet.parent.Find("IDC_TileTop", true) as Button;
            tileControlSet.alignRightTop = tileControlSet.parent.Find("IDC_TileRightTop", true) as Button;
            tileControlSet.alignLeft = tileControlSet.parent.Find("IDC_TileLeft", true) as Button;
            tileControlSet.alignCenter = tileControlSet.parent.Find("IDC_TileCenter", true) as Button;
            tileControlSet.alignRight = tileControlSet.parent.Find("IDC_TileRight", true) as Button;
            tileControlSet.alignLeftBottom = tileControlSet.parent.Find("IDC_TileLeftBottom", true) as Button;
            tileControlSet.alignBottom = tileControlSet.parent.Find("IDC_TileBottom", true) as Button;
            tileControlSet.alignRightBottom = tileControlSet.parent.Find("IDC_TileRightBottom", true) as Button;

            tileControlSet.offsetX = tileControlSet.parent.Find("IDC_TileOffsetX", true) as Spin;
            tileControlSet.offsetY = tileControlSet.parent.Find("IDC_TileOffsetY", true) as Spin;
            tileControlSet.scaleX = tileControlSet.parent.Find("IDC_TileScaleX", true) as Spin;
            tileControlSet.scaleY = tileControlSet.parent.Find("IDC_TileScaleY", true) as Spin;

            tileControlSet.symmetryNo = tileControlSet.parent.Find("IDC_TileSymmetryNo", true) as Button;
            tileControlSet.symmetryVert = tileControlSet.parent.Find("IDC_TileSymmetryVert", true) as Button;
            tileControlSet.symmetryHoriz = tileControlSet.parent.Find("IDC_TileSymmetryHoriz", true) as Button;
            tileControlSet.symmetryAll = tileControlSet.parent.Find("IDC_TileSymmetryAll", true) as Button;

            // The nine alignment buttons share one handler, and the four symmetry buttons below
            // share another. Each handler unchecks its whole group and then checks the sender, so
            // each group works as a one-of-many choice.
            tileControlSet.alignLeftTop.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignTop.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignRightTop.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignLeft.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignCenter.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignRight.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignLeftBottom.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignBottom.Commanding += tileControlSet.tileAlignButton_Commanding;
            tileControlSet.alignRightBottom.Commanding += tileControlSet.tileAlignButton_Commanding;

            // The offset and scale spins share a handler that runs the tile container without
            // moving focus.
            tileControlSet.offsetX.Commanding += tileControlSet.tileSpin_Commanding;
            tileControlSet.offsetY.Commanding += tileControlSet.tileSpin_Commanding;
            tileControlSet.scaleX.Commanding += tileControlSet.tileSpin_Commanding;
            tileControlSet.scaleY.Commanding += tileControlSet.tileSpin_Commanding;

            tileControlSet.symmetryNo.Commanding += tileControlSet.tileSymmetryButton_Commanding;
            tileControlSet.symmetryVert.Commanding += tileControlSet.tileSymmetryButton_Commanding;
            tileControlSet.symmetryHoriz.Commanding += tileControlSet.tileSymmetryButton_Commanding;
            tileControlSet.symmetryAll.Commanding += tileControlSet.tileSymmetryButton_Commanding;
        }

        /// <summary>
        /// Subscribes each stored gradient control to the matching handler on the same set, so the
        /// set holds both the references and the reactions. The color button is stored but not
        /// subscribed; color changes arrive through the color picker's CurrentColorChanged event.
        /// This must run after InitControls has filled the set.
        /// </summary>
        private void InitGradientCtrlEvent(GradientControlSet controlSet)
        {
            controlSet.gradationSlider.SelectionChanged += controlSet.gradationSlider_SelectionChanged;
            controlSet.gradientStopsCombo.Commanding += controlSet.gradientStopsCombo_Commanding;
            controlSet.gradientPositionSpin.Commanding += controlSet.gradientPositionSpin_Commanding;
            controlSet.gradientColorPicker.CurrentColorChanged += controlSet.gradientColorPicker_CurrentColorChanged;

            controlSet.gradientTransparancySlider.Commanding += controlSet.gradientTransparancySlider_Commanding;
            controlSet.gradientTransparancySpin.Commanding += controlSet.gradientTransparancySpin_Commanding;
            controlSet.gradientAddStop.Commanding += controlSet.gradientAddStopButton_Commanding;
            controlSet.gradientDeleteStop.Commanding += controlSet.gradientDeleteStopButton_Commanding;
        }

        /// <summary>
        /// 更新标题栏
        /// </summary>
        /// <param name="selectShapeCount">选中图形个数</param>
        /// <param name="IsInk">是否为墨迹</param>
        private void UpdateCaption(int selectShapeCount, bool IsInk)
        {
            // Ink comes first, then any selection; zero selected shapes without ink gives the
            // background title.
            if (IsInk)
            {
                this.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_InkProperty", false);
            }
            else if (selectShapeCount > 0)
            {
                this.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_ObjectPropertyDlg", false);
            }
            else
            {
                this.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_BackgroundDlg", false);
            }
        }

        /// <summary>
        /// 设置的平铺风格
        /// </summary>
        private bool SetTileCommand(bool? isChecked, ControlBaseSet tileControlSet, ControlBaseSet offsetControlSet)
        {
            // Without both sets there is nothing to run, and the caller treats false as "do not
            // move focus".
            if (tileControlSet == null || offsetControlSet == null)
            {
                return false;
            }

            Widget widget = null;
            // isChecked is a nullable bool, so only true selects the tile container; false and
            // null both select the offset container. For example, a toggle that reports null runs
            // the offset page's command.
            if (isChecked == true)
            {
                widget = tileControlSet.parent;
            }
            else
            {
                widget = offsetControlSet.parent;
            }

            // The chosen container is run as the command, and its result is returned so callers
            // can decide whether to move focus.
            return HslApp.ActorManager.Run(widget, null);
        }
        #endregion

        #region 子类定义
        /// <summary>
        /// 水印控制
        /// </summary>
        private class WaterMarkControlSet
        {
            /// <summary>
            /// 亮度
            /// </summary>
            public Slider brightnessSlider = null;
            /// <summary>
            /// 计数器-亮度
            /// </summary>
            public Spin brightnessSpin = null;
            /// <summary>
            /// 对比度
            /// </summary>
            public Slider contrastSlider = null;
            /// <summary>
            /// 计数器-对比度
            /// </summary>
            public Spin contrastSpin = null;
            /// <summary>
            /// 水印效果
            /// </summary>
            public Check watermarkEffect = null;

            /// <summary>
            /// Runs for any of the five watermark controls, but only senders that implement
            /// INumberEditable trigger a re-check; other senders leave the check as it is.
            /// </summary>
            public void waterMarkControlSet_Commanding(object sender, EventArgs e)
            {
                if (sender is INumberEditable)
                {
                    // The check is set only for the exact pair of brightness 70 and contrast -50.
                    // For example, 70 with -40, or 69 with -50, clears it. Only the slider values
                    // are compared, not the spins.
                    if (brightnessSlider.Value == 70 && contrastSlider.Value == -50)
                    {
                        watermarkEffect.IsChecked = true;
                    }
                    else
                    {
                        watermarkEffect.IsChecked = false;
                    }
                }
            }
        }

        /// <summary>
        /// 控件集基类（父类）
        /// </summary>
        private class ControlBaseSet
        {
            /// <summary>
            /// 父-偏移窗口
            /// </summary>
            public Linear parent = null;
        }

        /// <summary>
        /// 对象属性-填充-偏移控件集合
        /// </summary>
        private class OffsetRectControlSet : ControlBaseSet
        {
            /// <summary>
            /// 计数器-左偏移
            /// </summary>
            public Spin left = null;
            /// <summary>
            /// 计数器-右偏
            /// </summary>
            public Spin right = null;
            /// <summary>
            /// 计数器-上偏移
            /// </summary>
            public Spin top = null;
            /// <summary>
            /// 计数器-下偏移
            /// </summary>
            public Spin bottom = null;

            /// <summary>
            /// 左偏距-上偏距-右偏距-下偏距
            /// </summary>
            public void offsetSpin_Commanding(object sender, EventArgs e)
            {
                // Whichever spin changed, the whole container is run, so the command receives all
                // four offsets together.
                HslApp.ActorManager.Run(parent, null);
            }
        }

        /// <summary>
        /// 对象属性-填充-平铺的控件集合
        /// </summary>
        private class TileControlSet : ControlBaseSet
        {
            /// <summary>
            ///对齐方式-左上
            /// </summary>
            public Button alignLeftTop = null;
            /// <summary>
            ///对齐方式-上
            /// </summary>
            public Button alignTop = null;
            /// <summary>
            ///对齐方式-右上
            /// </summary>
            public Button alignRightTop = null;
            /// <summary>
            ///对齐方式-左
            /// </summary>
            public Button alignLeft = null;
            /// <summary>
            ///对齐方式-中
            /// </summary>
            public Button alignCenter = null;
            /// <summary>
            ///对齐方式-右
            /// </summary>
            public Button alignRight = null;
            /// <summary>
            ///对齐方式-左下
            /// </summary>
            public Button alignLeftBottom = null;
            /// <summary>
            ///对齐方式-下
            /// </summary>
            public Button alignBottom = null;
            /// <summary>
            ///对齐方式-右下
            /// </summary>
            public Button alignRightBottom = null;


            /// <summary>
            ///计数器-X方向偏移量
            /// </summary>
            public Spin offsetX = null;
            /// <summary>
            ///计数器-Y方向偏移量
            /// </summary>
            public Spin offsetY = null;
            /// <summary>
            ///计数器-X方向比例
            /// </summary>
            public Spin scaleX = null;
            /// <summary>
            ///计数器-Y方向比例
            /// </summary>
            public Spin scaleY = null;

            /// <summary>
            ///镜像方向-无
            /// </summary>
            public Button symmetryNo = null;
            /// <summary>
            ///镜像方向-垂直
            /// </summary>
            public Button symmetryVert = null;
            /// <summary>
            ///镜像方向-水平
            /// </summary>
            public Button symmetryHoriz = null;
            /// <summary>
            ///镜像方向-垂直+水平
            /// </summary>
            public Button symmetryAll = null;

            /// <summary>
            /// 对齐方式按钮（选中被点击的按钮）
            /// </summary>
            public void tileAlignButton_Commanding(object sender, EventArgs e)
            {
                // All nine buttons are cleared before the sender is checked, so exactly one
                // alignment button stays checked, even when the sender was already checked.
                alignLeftTop.IsChecked = false;
                alignTop.IsChecked = false;
                alignRightTop.IsChecked = false;
                alignLeft.IsChecked = false;
                alignCenter.IsChecked = false;
                alignRight.IsChecked = false;
                alignLeftBottom.IsChecked = false;
                alignBottom.IsChecked = false;
                alignRightBottom.IsChecked = false;
                (sender as Button).IsChecked = true;
                // Focus returns to the main view only when the run reports true.
                bool isCommand = HslApp.ActorManager.Run(parent, null);
                if (isCommand)
                {
                    HslApp.Instance.Current.SetFocusMainView();
                }
            }

            /// <summary>
            /// X 或 Y微调按钮
            /// </summary>
            public void tileSpin_Commanding(object sender, EventArgs e)
            {
                // For spin edits, the container's command is told not to move focus to the main
                // view before it runs; a null parent or CommandRef skips this step.
                if (sender is Spin && parent != null && parent.CommandRef != null)
                {
                    (parent.CommandRef as HslCommand).IsFocusToMain = false;
                }

                // The container is run whether or not the focus flag was changed.
                HslApp.ActorManager.Run(parent, null);
            }

            /// <summary>
            /// 镜像方向按钮（选中被点击的按钮）
            /// </summary>
            public void tileSymmetryButton_Commanding(object sender, EventArgs e)
            {
                // Same one-of-many pattern as the alignment group, applied to the four symmetry
                // buttons.
                symmetryNo.IsChecked = false;
                symmetryVert.IsChecked = false;
                symmetryHoriz.IsChecked = false;
                symmetryAll.IsChecked = false;
                (sender as Button).IsChecked = true;
                bool isCommand = HslApp.ActorManager.Run(parent, null);
                if (isCommand)
                {
                    HslApp.Instance.Current.SetFocusMainView();
                }
            }
        }

        /// <summary>
        /// 渐变控件集
        /// </summary>
        private class GradientControlSet
        {
            /// <summary>
            /// 渐变滑块
            /// </summary>
            public GradationSlider gradationSlider;
            /// <summary>
            /// 下拉菜单-渐变停止点
            /// </summary>
            public Combo gradientStopsCombo;
            /// <summary>
            /// 微调框-位置
            /// </summary>
            public Spin gradientPositionSpin;
            /// <summary>
            /// 颜色按钮
            /// </summary>
            public ColorButton gradientColorButton;
            /// <summary>
            /// 颜色picker
            /// </summary>
            public ColorPicker gradientColorPicker;
            /// <summary>
            /// 滑块-透明度
            /// </summary>
            public Slider gradientTransparancySlider;
            /// <summary>
            /// 微调框-透明度
            /// </summary>
            public Spin gradientTransparancySpin;
            /// <summary>
            /// 命令按钮-添加渐变停止点
            /// </summary>
            public Button gradientAddStop;
            /// <summary>
            /// 命令按钮-删除渐变停止点
            /// </summary>
            public Button gradientDeleteStop;


            /// <summary>
            /// Copies the stop at stopIndex into the editing controls.
            /// </summary>
            private void UpdateControls(int stopIndex)
            {
                /// 渐变滑块
                GradientStopData[] gradientStops = gradationSlider.GetGradientStops();
                /// 当前截止点的相关参数
                GradientStopData currentStopData = gradientStops[stopIndex];

                // The offset is shown as a percentage; for example, an offset of 0.25 shows 25 in
                // the position spin.
                gradientPositionSpin.Value = currentStopData.Offset * 100;
                gradientColorButton.ColorInfo = currentStopData.ColorInfo;
                gradientColorPicker.CurrentColor = currentStopData.ColorInfo;
                gradientTransparancySlider.Value = currentStopData.Alpha;
                // The transparency spin takes its value from the slider, so both show the same
                // alpha.
                gradientTransparancySpin.Value = gradientTransparancySlider.Value;
            }

            public void gradationSlider_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
            {
                // Keeps the combo in step with the stop picked on the slider, then refreshes the
                // editors for that stop.
                gradientStopsCombo.SelectedIndex = gradationSlider.GetSelectedGradientStopIndex();
                this.UpdateControls(gradationSlider.GetSelectedGradientStopIndex());
            }

            /// <summary>
            /// Works in the opposite direction: choosing a stop in the combo selects the same index
            /// on the slider, returns focus to the main view, and then refreshes the editors. The
            /// combo's index is used directly as the slider's stop index.
            /// </summary>
            public void gradientStopsCombo_Commanding(object sender, EventArgs e)
            {
                gradationSlider.SetSelectedGradientStopIndex(gradientStopsCombo.SelectedIndex);
                HslApp.Instance.Current.SetFocusMainView();
                this.UpdateControls(gradientStopsCombo.SelectedIndex);
            }

            /// <summary>
            /// Converts the percentage back into an offset (for example, 40 becomes 0.4), writes
            /// the edited entry back into the stops array at the combo's selected index, and then
            /// runs the slider's command.
            /// </summary>
            public void gradientPositionSpin_Commanding(object sender, EventArgs e)
            {
                double position = gradientPositionSpin.Value;
                int selectedIndex = gradientStopsCombo.SelectedIndex;
                GradientStopData[] gradientStops = gradationSlider.GetGradientStops();
                GradientStopData stopData = gradientStops[selectedIndex];
                stopData.Offset = position / 100;
                gradientStops[selectedIndex] = stopData;

                // For spin edits, the slider's command is told not to move focus to the main view.
                if (sender is Spin && gradationSlider.CommandRef != null)
                {
                    (gradationSlider.CommandRef as HslCommand).IsFocusToMain = false;
                }
                HslApp.ActorManager.Run(gradationSlider, null);
            }

            /// <summary>
            /// Same read-edit-write pattern as the position handler, applied to the color of the
            /// selected stop; this path does not change IsFocusToMain.
            /// </summary>
            public void gradientColorPicker_CurrentColorChanged(object sender, EventArgs e)
            {
                ColorInfo colorInfo = gradientColorPicker.CurrentColor;
                int selectedIndex = gradientStopsCombo.SelectedIndex;
                GradientStopData[] stops = gradationSlider.GetGradientStops();
                GradientStopData stopData = stops[selectedIndex];
                stopData.ColorInfo = colorInfo;
                stops[selectedIndex] = stopData;
                HslApp.ActorManager.Run(gradationSlider, null);
            }

            /// <summary>
            /// Alpha is read from the slider as a double and narrowed to float before it is stored
            /// in the stop.
            /// </summary>
            public void gradientTransparancySlider_Commanding(object sender, EventArgs e)
            {
                double alpha = gradientTransparancySlider.Value;
                int selectedIndex = gradientStopsCombo.SelectedIndex;
                GradientStopData[] stops = gradationSlider.GetGradientStops();
                GradientStopData stopData = stops[selectedIndex];
                stopData.Alpha = (float)alpha;
                stops[selectedIndex] = stopData;

                HslApp.ActorManager.Run(gradationSlider, null);
            }

            /// <summary>
            /// Mirrors the slider handler but reads the spin; as in the position handler, spin
            /// edits keep focus off the main view.
            /// </summary>
            public void gradientTransparancySpin_Commanding(object sender, EventArgs e)
            {
                double alpha = gradientTransparancySpin.Value;
                int selectedIndex = gradientStopsCombo.SelectedIndex;
                GradientStopData[] stops = gradationSlider.GetGradientStops();
                GradientStopData stopData = stops[selectedIndex];
                stopData.Alpha = (float)alpha;
                stops[selectedIndex] = stopData;

                if (sender is Spin && gradationSlider.CommandRef != null)
                {
                    (gradationSlider.CommandRef as HslCommand).IsFocusToMain = false;
                }
                HslApp.ActorManager.Run(gradationSlider, null);
            }

            /// <summary>
            /// Only button senders add a stop. Where the stop goes is decided by the slider's own
            /// AddGradientStop, and the command is then run to apply the change.
            /// </summary>
            public void gradientAddStopButton_Commanding(object sender, EventArgs e)
            {
                if (sender is Button)
                {
                    gradationSlider.AddGradientStop();
                    HslApp.ActorManager.Run(gradationSlider, null);
                }
            }

            /// <summary>
            /// Only button senders remove a stop; which stop is removed is decided by the slider's
            /// RemoveGradientStop, and the command is then run.
            /// </summary>
            public void gradientDeleteStopButton_Commanding(object sender, EventArgs e)
            {
                if (sender is Button)
                {
                    gradationSlider.RemoveGradientStop();
                    HslApp.ActorManager.Run(gradationSlider, null);
                }
            }
        }
        #endregion
    }
}

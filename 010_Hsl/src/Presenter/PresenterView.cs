/*
 * Builds the presenter-mode screen as a WPF Grid that hosts three native views: the main slide
 * view, a read-only notes view and a thumbnail strip. All three are created from one
 * HslPresenterProxy in AttachView, so AttachView must run before InitControl, ChangePage or any
 * zoom handler, because those methods use the views it creates. ChangePage pushes a zero-based
 * page index to each existing view, then InitControl refreshes the timer labels, the page number
 * box and the notes zoom controls. The page box, zoom buttons, zoom slider and zoom dialog button
 * send user input back to the proxy or the notes view. Dispose unhooks those handlers, empties the
 * layout areas and disposes the hosts.
 */
using Hsl.View;
using System.Windows.Controls;
using System.Windows.Input;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hsl.Actor;
using System;
using HslAppModule;
using System.Windows;
using System.Windows.Input;

namespace Hsl.Presenter
{
    public partial class PresenterView : Grid,IHslPresenterThumbnailView, IDisposable
    {
        #region 变量声明

        /// <summary>
        /// Owning frame. ExecuteAction forwards to it and returns false once Dispose has cleared
        /// it.
        /// </summary>
        HslFrame m_Frame = null;
        //演示预览底图和注释区
        HslPresenterViewHost m_MainView = null;//mp
        /// <summary>
        /// Built by CreateThumbnailViewHost, which passes this Grid to it as its
        /// IHslPresenterThumbnailView.
        /// </summary>
        HslPresenterThumbnailView m_ThumbnailView = null;
        HslPresenterScrollView m_NoteView = null; //演示界面的annoate，当前页的备注信息
        HslAppModule.HslPresenterProxy m_PresenterProxy = null;
        /// <summary>
        /// Guard that makes a second Dispose call return at once.
        /// </summary>
        private bool disposed = false;

        #endregion

        #region 初始化控制
        /// <summary>
        /// Views are not created here. Until AttachView runs, the slide, note and thumbnail areas
        /// stay empty.
        /// </summary>
        public PresenterView(HslFrame owner)
        {
            InitializeComponent();
            m_Frame = owner;

            // Whatever the markup put in the panel is dropped, so the panel ends up holding only
            // this one toolbar button.
            PART_ButtonPanel.Children.Clear();
            Hnc.Controls.Widgets.Button trayButto = new Hnc.Controls.Widgets.Button(HslApp.ControlEngine);
            trayButto.ContainerType = ContainerType.NativeToolBar;
            trayButto.Caption = HslApp.StringManager.GetString("IDS_ShowTaskbar");
            trayButto.Image = HslApp.ControlEngine.ImageManager.GetImage("sm_previewshowslider.png", Hnc.Controls.Manager.ImageCategory.Menu);
            trayButto.Commanding += new EventHandler(trayButton_Commanding);
            // The panel receives the result of GetNativeImpl, not the widget object itself.
            this.PART_ButtonPanel.Children.Add(trayButto.GetNativeImpl());
        
        }
        /// <summary>
        /// Acts on HslApp.Instance.Current rather than m_Frame, so it targets whichever frame is
        /// current and does nothing when there is none.
        /// </summary>
        private void trayButton_Commanding(object sender, EventArgs e)
        {
            //向外显示任务栏
            HslFrame frameUI = HslApp.Instance.Current;
            if (frameUI == null) return;
            frameUI.ExecuteAction(34518);
        }
        #endregion

        #region IDisposable
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Handlers are removed first so that no click or resize reaches a view being torn down.
        /// The areas are then cleared so the hosts are detached from the visual tree before they
        /// are disposed.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                UnregisterEvent();

                PART_SlideArea.Children.Clear();
                PART_NoteArea.Children.Clear();
                PART_ThumbnailArea.Children.Clear();

                if (m_MainView != null)
                {
                    if (m_MainView.Handle == IntPtr.Zero) m_MainView.DestroyView();
                    m_MainView.Dispose();
                    m_MainView = null;
                }
                if (m_ThumbnailView != null)
                {
                    m_ThumbnailView.Dispose();
                    m_ThumbnailView = null;
                }
                if (m_NoteView != null)
                {
                    m_NoteView.Dispose();
                    m_NoteView = null;
                }

                // The proxy reference is only dropped, not disposed here. Clearing m_Frame makes
                // later ExecuteAction calls return false.
                m_PresenterProxy = null;
                m_Frame = null;

            }
            // The flag is set even when disposing is false, so a later Dispose(true) would skip
            // the cleanup.
            disposed = true;
        }
        #endregion
        #region IHslPresenterThumbnailView 接口
        /// <summary>
        /// Returns the frame's ExecuteSetAction result, or false after Dispose.
        /// </summary>
        public bool ExecuteAction(int actionID, HncParameterSet set)
        {
            if (m_Frame == null) return false;
            return m_Frame.ExecuteSetAction(actionID, set);
        }
        #endregion

        #region 内部接口
        /// <summary>
        /// The proxy is stored first because the three Create*Host methods pass m_PresenterProxy
        /// into the view constructors.
        /// </summary>
        public void AttachView(HslAppModule.HslPresenterProxy presenterProxy)
        {
            m_PresenterProxy = presenterProxy;

            PART_SlideArea.Children.Add(CreateMainViewHost());  //加载mp
            PART_NoteArea.Children.Add(CreateNoteViewHost());   //加载annoate
            PART_ThumbnailArea.Children.Add(CreateThumbnailViewHost());    //加载略缩图

            // Handlers are hooked last because they use m_NoteView and m_PresenterProxy, which
            // exist only after the hosts are created.
            RegisterEvent();
        }
        /// <summary>
        /// For a null page, the top labels use Hidden, which keeps their layout space, while the
        /// page box and page count use Collapsed, which removes theirs. On a real page, Label2 and
        /// Label3 are shown only while IsTransitionDelay is true.
        /// </summary>
        public void InitControl(int pageIndex)
        {
            //判断是否是空白页
            if (m_MainView.IsNullPage())
            {
                //隐藏掉倒计时
                PART_SlideArea_Top_Label1.Visibility = System.Windows.Visibility.Hidden;
                PART_SlideArea_Top_Label2.Visibility = System.Windows.Visibility.Hidden;
                PART_SlideArea_Top_Label3.Visibility = System.Windows.Visibility.Hidden;

                //极端情况出现，/257页幻灯片，从253页跳到255慢放时候出现不一致,页码编辑栏隐藏类型统一也隐藏页码编辑区
                PART_SlideArea_Bottom_Edit1.Visibility = System.Windows.Visibility.Collapsed;
                PART_SlideArea_Bottom_Label2.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                PART_SlideArea_Top_Label1.Visibility = System.Windows.Visibility.Visible;
                PART_SlideArea_Bottom_Edit1.Visibility = System.Windows.Visibility.Visible;
                PART_SlideArea_Bottom_Label2.Visibility = System.Windows.Visibility.Visible;

                if (m_MainView.IsTransitionDelay())
                {
                    PART_SlideArea_Top_Label2.Visibility = System.Windows.Visibility.Visible;
                    PART_SlideArea_Top_Label3.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    PART_SlideArea_Top_Label2.Visibility = System.Windows.Visibility.Hidden;
                    PART_SlideArea_Top_Label3.Visibility = System.Windows.Visibility.Hidden;
                }
            }
            
            // Captions are filled whatever the visibility, so a hidden label already holds current
            // text when it is shown again.
            string title = m_MainView.GetTimerTitle();
            string readTime = m_MainView.GetCurrentTimeString();
            string slideTime = m_MainView.GetTransitionTimeString();
            string totalTitle = HslApp.StringManager.GetString("IDS_Presenter_Total_Timer");
            string totalTime = m_MainView.GetPresentationTimeString();
            string slideTitle = m_MainView.GetPresentationSlide();
            string pageCount = m_MainView.GetTotalPageCount();

            // 目前版本不支持 F&R
            this.PART_SlideArea_Top_Label2.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            this.PART_SlideArea_Top_Label3.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            this.PART_SlideArea_Top_Label5.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            this.PART_SlideArea_Bottom_Label2.FlowDirection = System.Windows.FlowDirection.LeftToRight;
            this.PART_NoteArea_Bottom_Button3.FlowDirection = System.Windows.FlowDirection.LeftToRight;

            PART_SlideArea_Top_Label1.Caption = title;
            PART_SlideArea_Top_Label2.Caption = readTime;
            PART_SlideArea_Top_Label3.Caption = slideTime;
            PART_SlideArea_Top_Label4.Caption = totalTitle;
            PART_SlideArea_Top_Label5.Caption = totalTime;
            PART_SlideArea_Bottom_Label1.Caption = slideTitle;
            PART_SlideArea_Bottom_Label2.Caption = pageCount;
            // Converts the zero-based index to the one-based number shown, so pageIndex 0 displays
            // "1". SlideArea_KeyDown subtracts 1 again.
            int nCapPage = pageIndex + 1;
            //该控件仅支持左对齐。为了让英文和阿语都是右对齐，文本框内容都设为左对齐。本地化版本的本控件显示为右对齐。
            PART_SlideArea_Bottom_Edit1.Text = nCapPage.ToString();
            PART_SlideArea_Bottom_Edit1.TextAlignment = System.Windows.TextAlignment.Right;
            
            PART_NoteArea_Bottom_Button1.Image = HslApp.ImageManager.GetImage("status_reduce.png", Hnc.Controls.Manager.ImageCategory.Menu);
            this.PART_NoteArea_Bottom_Button1.CaptionVisibility = Visibility.Collapsed;
            this.PART_NoteArea_Bottom_Button1.ContainerType = default(ContainerType);

            PART_NoteArea_Bottom_Button2.Image = HslApp.ImageManager.GetImage("status_expand.png",Hnc.Controls.Manager.ImageCategory.Menu);
            this.PART_NoteArea_Bottom_Button2.CaptionVisibility = Visibility.Collapsed;
            this.PART_NoteArea_Bottom_Button2.ContainerType = default(ContainerType);

            PART_NoteArea_Bottom_Button3.Image = HslApp.ImageManager.GetImage("sm_zoomdlg.png", Hnc.Controls.Manager.ImageCategory.Menu);

            // Resyncs the slider and percentage caption with the notes view's current zoom.
            this.UpdateNoteViewZoomCtrl();
        }
        /// <summary>
        /// Changes only the Label2 and Label5 captions and leaves visibility alone, so a Label2
        /// hidden by InitControl stays hidden.
        /// </summary>
        public void UpdateTime() {
            string readTime = m_MainView.GetCurrentTimeString();
            string totalTime = m_MainView.GetPresentationTimeString();
            this.PART_SlideArea_Top_Label2.Caption = readTime;
            this.PART_SlideArea_Top_Label5.Caption = totalTime;
        }
        /// <summary>
        /// Both empty spacer labels get the same width.
        /// </summary>
        public void UpdateControl(int width)
        {
            PART_SlideArea_Top_Label_Empty1.Width = width;
            PART_SlideArea_Top_Label_Empty2.Width = width;
        }
        public void UpdateZoomControl()
        {
            this.UpdateNoteViewZoomCtrl();
        }

        /// <summary>
        /// Does nothing before AttachView or after Dispose.
        /// </summary>
        public void SetFocusMainView() 
        {
            if (m_MainView != null)
            {
                m_MainView.SetFocus();
            }
        }
        /// <summary>
        /// 把指定页码对应的标题，备注同步到略缩视图中
        /// </summary>
        /// <param name="pageIndex"></param>
        public void ChangePage(int pageIndex)
        {
            // Each view is updated only if it exists. InitControl then runs anyway and reads
            // m_MainView and m_NoteView, so ChangePage needs AttachView to have run.
            if (m_MainView != null)
            {
                m_MainView.ChangePage(pageIndex);
            }
            if (m_NoteView != null)
            {
                // The notes view is reached through its ViewHost, unlike the other two views.
                m_NoteView.ViewHost.ChangePage(pageIndex);
            }
            if (m_ThumbnailView != null)
            {
                m_ThumbnailView.ChangePage(pageIndex);
            }
            this.InitControl(pageIndex);
        }

        /// <summary>
        /// Children that inherit FlowDirection follow the Grid, except the texts that InitControl
        /// pins to LeftToRight.
        /// </summary>
        public void SetRTLView(bool isRTLView)
        {
            if (isRTLView)
            {
                this.FlowDirection = FlowDirection.RightToLeft;
            }
            else
            {
                this.FlowDirection = FlowDirection.LeftToRight;
            }
        }

        #endregion

        #region 内部实现
        /// <summary>
        /// Reuses the existing host if there is one, so repeated calls never build a second main
        /// view.
        /// </summary>
        private System.Windows.FrameworkElement CreateMainViewHost()
        {
            if (m_MainView == null) m_MainView = new HslPresenterViewHost(m_PresenterProxy, 1, null);
            return m_MainView;
        }
        private System.Windows.FrameworkElement CreateNoteViewHost()
        {
            //允许编辑，设置true；只能查看，设置false
            if (m_NoteView == null) m_NoteView = new HslPresenterScrollView(m_PresenterProxy, 3, false, false);
            return m_NoteView;
        }
        /// <summary>
        /// Unlike the other two methods, this returns the thumbnail object's View property rather
        /// than the object itself.
        /// </summary>
        private System.Windows.FrameworkElement CreateThumbnailViewHost()
        {
            if (m_ThumbnailView == null) m_ThumbnailView = new HslPresenterThumbnailView(m_PresenterProxy, 2, this);
            return m_ThumbnailView.View;
        }

        private void RegisterEvent()
        {
            //跳页
            PART_SlideArea_Bottom_Edit1.PreviewKeyDown += new KeyEventHandler(SlideArea_KeyDown);
            PART_NoteArea_Bottom_Button1.PreviewMouseLeftButtonDown += new MouseButtonEventHandler( ZoomOut_MouseLeftButtonDown);
            PART_NoteArea_Bottom_Button2.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(ZoomIn_MouseLeftButtonDown);
            PART_NoteArea_Bottom_Slider1.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(ZoomSlider_MouseLeftButtonUp);
            PART_NoteArea_Bottom_Button3.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(ZoomDlg_MouseLeftButtonDown);
            //略缩图窗口大小改变
            PART_ThumbnailArea.SizeChanged += new SizeChangedEventHandler(PART_ThumbnailArea_SizeChanged);
        }
        /// <summary>
        /// Removing with a newly created delegate still works, because delegate equality compares
        /// target and method.
        /// </summary>
        private void UnregisterEvent()
        {
            //跳页
            PART_SlideArea_Bottom_Edit1.PreviewKeyDown -= new KeyEventHandler(SlideArea_KeyDown);
            PART_NoteArea_Bottom_Button1.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(ZoomOut_MouseLeftButtonDown);
            PART_NoteArea_Bottom_Button2.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(ZoomIn_MouseLeftButtonDown);
            PART_NoteArea_Bottom_Slider1.PreviewMouseLeftButtonUp -= new MouseButtonEventHandler(ZoomSlider_MouseLeftButtonUp);
            PART_NoteArea_Bottom_Button3.PreviewMouseLeftButtonDown -= new MouseButtonEventHandler(ZoomDlg_MouseLeftButtonDown);


            PART_ThumbnailArea.SizeChanged -= new SizeChangedEventHandler(PART_ThumbnailArea_SizeChanged);
        }
        /// <summary>
        /// The zoom is an integer percentage. For example, 150 sets the slider's Cur to 150 and the
        /// caption to "150%". This needs m_NoteView to exist.
        /// </summary>
        private void UpdateNoteViewZoomCtrl() 
        {
            int zoom = m_NoteView.ViewHost.GetZoomValue();
            PART_NoteArea_Bottom_Slider1.Cur = zoom;
            PART_NoteArea_Bottom_Button3.Caption = zoom.ToString()+"%";
        }
        #endregion

        #region 控件响应相关
        /// <summary>
        /// Only Enter acts. The text is read as a one-based page and passed on zero-based, so "5"
        /// sends 4. Text that is not an integer is ignored. No range check happens here, so "0"
        /// sends -1.
        /// </summary>
        private void SlideArea_KeyDown(object sender, KeyEventArgs e)
        {
            //如果按回车键则跳转到指定页
            if (e.Key != Key.Return)
            {
                return;
            }
            // 获取输入的内容
            string strInput = PART_SlideArea_Bottom_Edit1.Text;
            int nCurPageIndex = 0;
            if (int.TryParse(strInput, out nCurPageIndex))
            {
                m_PresenterProxy.PageEditClick(nCurPageIndex - 1);
            }
        }
        /// <summary>
        /// The view picks the new zoom step, and the controls are then refreshed from the value it
        /// reports.
        /// </summary>
        private void ZoomOut_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_NoteView.ViewHost.SetZoomOut();
            this.UpdateNoteViewZoomCtrl();
        }
        private void ZoomIn_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_NoteView.ViewHost.SetZoomIn();
            this.UpdateNoteViewZoomCtrl();

        }
        /// <summary>
        /// 滑动条发生变化:在mouseup的时候同步备注视图的比例
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomSlider_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The slider value is truncated toward zero when cast to int.
            double dVal = PART_NoteArea_Bottom_Slider1.Cur;
            m_NoteView.ViewHost.SetZoomValue((int)dVal);
            UpdateNoteViewZoomCtrl();
        }

        /// <summary>
        /// 弹出缩放比例选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomDlg_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Runs the zoom dialog through the command and actor pipeline: look up the command,
            // create and Init an actor, fill a parameter set, call Modify and read the set back. A
            // failure at any step returns silently.
            HslCommand cmd = HslApp.CommandManager.GetCommand(53324) as HslCommand;
            if (cmd == null) return;
            Hsl.Actor.IHslActor actor = HslApp.ControlEngine.ActorManager.Create(cmd, null) as Hsl.Actor.IHslActor;
            if (actor == null) return;
            if (!actor.Init(cmd)) return;
            HncParameterSet set = new HncParameterSet(12318);
            int nZoom = m_NoteView.ViewHost.GetZoomValue();
            set.SetUInt(28672, 6, 0);
            set.SetUInt(28673, 8, 0);
            // The current zoom is written under the same key that is read back after Modify.
            set.SetUInt(28674, 8, nZoom);
            set.SetUInt(28675, 8, 7);
            set.SetUInt(28677, 6, 1);


            ActionExecutionResult ret = (ActionExecutionResult)actor.Modify(ref set);
            // Only Failed aborts. Any other result goes on to read the set.
            if (ret == ActionExecutionResult.Failed) return;

            int nZoomNew = (int)set.GetUInt(28674);
            // The zoom is applied and the controls refreshed only when the dialog returned a
            // different value.
            if (nZoomNew != nZoom)
            {
                m_NoteView.ViewHost.SetZoomValue(nZoomNew);
                this.UpdateNoteViewZoomCtrl();
            }
            
        }

  
        /// <summary>
        /// Skips resizing while the splitter is being dragged. PART_GridSplitter_DragCompleted does
        /// one resize when the drag ends.
        /// </summary>
        private void PART_ThumbnailArea_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            if(PART_GridSplitter.IsDragging == false && m_ThumbnailView != null)
                m_ThumbnailView.UpdateThumbnailSize();
        }

        private void PART_GridSplitter_DragCompleted(object sender, System.Windows.Controls.Primitives.DragCompletedEventArgs e)
        {
            if(m_ThumbnailView != null)
                m_ThumbnailView.UpdateThumbnailSize();
        }
        #endregion
    }
}

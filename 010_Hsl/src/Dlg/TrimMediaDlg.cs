/*
 * Dialog that lets the user pick the part of a video to keep. It reads the file path, title,
 * start, end and an optional current time from its ParameterSet, hosts a video player with a range
 * slider, and writes the chosen range back on OK. Controls are found and set up in OnInitDialog
 * and only then have their events wired. The start and end spins are filled only when the media
 * first opens, because the video length is needed to turn the stored end value, which counts
 * seconds cut from the end, into a position. After that, slider drags update the spins, spin edits
 * move the slider markers, and playback events keep the play/pause icon in step with the player.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Shell;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Controls;
using Hnc.Office.Dlg;
using Hsl.Controls.HslVideoPlayer;

namespace Hsl.Dlg
{
    /// <summary>
    /// Derives from ParameterSetDlg; its Set holds the values shared with the caller, keyed by the
    /// integer values of ItemId.
    /// </summary>
    internal sealed class TrimMediaDlg : ParameterSetDlg
    {
        /// <summary>
        /// 标识
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// None is -1 so the real ids start at 0; each id is cast to int and used as a key into
            /// Set.
            /// </summary>
            None = -1,

            /// <summary>
            /// 剪切视频开始
            /// </summary>
            IDC_TRIM_START = 0,

            /// <summary>
            /// 剪切视频结束
            /// </summary>
            IDC_TRIM_END,

            /// <summary>
            /// 剪切视频的当前时刻
            /// </summary>
            IDC_TRIM_CURRENT,

            /// <summary>
            /// 视频时长
            /// </summary>
            IDC_TRIM_DURATION,

            /// <summary>
            /// 视频文件路径
            /// </summary>
            IDC_TRIM_PATH,

            /// <summary>
            /// 标题，使用要剪辑的视频文件名
            /// </summary>
            IDC_TRIM_TITLE,
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        public enum SetId
        {
            /// <summary>
            /// 主要的
            /// </summary>
            Main = 0,
        };
        #region 字段

        #region 公有
        /// <summary>
        /// 媒体播放器
        /// </summary>
        public HslVideoPlayer mediaPlayer;
        #endregion

        #region 私有
        /// <summary>
        /// 上一个按钮
        /// </summary>
        private Button prevButton;

        /// <summary>
        /// 播放按钮
        /// </summary>
        private Button playButton;

        /// <summary>
        /// 下一个按钮
        /// </summary>
        private Button nextButton;

        /// <summary>
        /// Stays true until the first MediaOpened event; MediaOpendedHandler then clears it so that
        /// SetSpinCtrl fills the spins from Set only once, and later openings keep the user's
        /// edits.
        /// </summary>
        private bool isinit = true;

        /// <summary>
        /// 开始时间
        /// </summary>
        private Spin spinStart;

        /// <summary>
        /// 结束时间
        /// </summary>
        private Spin spinEnd;
        #endregion

        #endregion 字段

        #region 方法

        #region 公有
        /// <summary>
        /// HTrimMediaDlg
        /// </summary>
        /// <param name="engine"></param>
        public TrimMediaDlg(Engine engine)
            : base(engine, "hshow_trim_media_dlg.xml")
        {
            // Created in the constructor so it already exists when OnInitDialog adds it to the
            // layout and RegisterEvent hooks its slider and screen.
            mediaPlayer = new HslVideoPlayer();
        }

        /// <summary>
        /// Handlers are detached before the fields are cleared, because UnregisterEvent only
        /// touches members that are still non-null. The player reference is only dropped here, not
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // 注销事件
            this.UnregisterEvent();

            if (mediaPlayer != null)
            {
                mediaPlayer = null;
            }

            if (prevButton != null)
            {
                if (prevButton.Image != null)
                {
                    // The button's current image is disposed before both the image and the button
                    // reference are cleared; the same steps repeat for the other two buttons.
                    prevButton.Image.Dispose();
                    prevButton.Image = null;
                }
                prevButton = null;
            }

            if (playButton != null)
            {
                if (playButton.Image != null)
                {
                    playButton.Image.Dispose();
                    playButton.Image = null;
                }

                playButton = null;
            }

            if (nextButton != null)
            {
                if (nextButton.Image != null)
                {
                    nextButton.Image.Dispose();
                    nextButton.Image = null;
                }

                nextButton = null;
            }

            if (spinStart != null)
            {
                spinStart = null ;
            }

            if (spinEnd != null)
            {
                spinEnd = null ;
            }
        }

        #endregion

        #region 保护
        /// <summary>
        /// Order matters: InitCtrl assigns the button and spin fields, and RegisterEvent, reached
        /// through InitCommanding, subscribes only to fields that are non-null, so wiring before
        /// init would attach nothing.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // 初始化控件
            this.InitCtrl();

            // 设置控件
            this.SetCtrl();

            // 处理控件命令
            this.InitCommanding();
        }

        /// <summary>
        /// Converts slider positions back into the stored form: the start as it is, the end as
        /// seconds cut from the end, and the kept length. Example: length 120, start 10 and end 100
        /// store start 10, end 20 and duration 90.
        /// </summary>
        protected override void OnOK()
        {
            if (this.mediaPlayer != null)
            {
                // 保存控件的值到ParameterSet中
                Set.SetDouble((int)ItemId.IDC_TRIM_START, 11, mediaPlayer.videoSlider.StartSecondsValue);
                double time = mediaPlayer.videoSlider.TotalSeconds - mediaPlayer.videoSlider.EndSecondsValue;
                // An end marker past TotalSeconds would give a negative offset; it is clamped to
                // 0, meaning nothing is cut from the end.
                if (time < 0)
                {
                    time = 0;
                }
                Set.SetDouble((int)ItemId.IDC_TRIM_END, 11, time);
                Set.SetDouble((int)ItemId.IDC_TRIM_DURATION, 11, mediaPlayer.videoSlider.EndSecondsValue - mediaPlayer.videoSlider.StartSecondsValue);
            }

            // Base handling runs only after Set holds the new range.
            base.OnOK();
        }

        #endregion

        #region 私有
        #region 控件处理
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitCtrl()
        {
            // Player first, then buttons, then spins; the spins are only zeroed here and get their
            // real values later in SetSpinCtrl, once the video length is known.
            InitVideoPlayer();
            InitButtonCtrl();
            InitSpinCtrl();
        }

        /// <summary>
        /// 初始化视频播放器
        /// </summary>
        private void InitVideoPlayer()
        {
            // The player is hosted inside the native WPF grid behind the layout's IDC_PlayerView;
            // if that view is not found, the player is never added and no file is opened.
            Grid grid = Find("IDC_PlayerView") as Grid;
            if (grid != null)
            {
                if (this.mediaPlayer != null)
                {
                    (grid.GetNativeImpl() as System.Windows.Controls.Grid).Children.Add(this.mediaPlayer);

                    // 获得路径
                    string path = Set.GetString((int)ItemId.IDC_TRIM_PATH);
                    // The end value placed on the slider just below is still the raw offset from
                    // the end; SetSpinCtrl later replaces EndSecondsValue with the length minus
                    // that offset, once MediaOpened reports the length.
                    this.mediaPlayer.OpenFile(path);

                    // 起始时间
                    this.mediaPlayer.videoSlider.StartSecondsValue = Set.GetDouble((int)ItemId.IDC_TRIM_START);

                    // 结束时间
                    this.mediaPlayer.videoSlider.EndSecondsValue = Set.GetDouble((int)ItemId.IDC_TRIM_END);

                    // 当前时刻
                    if (Set.ItemExist((int)ItemId.IDC_TRIM_CURRENT))
                    {
                        this.mediaPlayer.videoSlider.ValueSeconds = Set.GetDouble((int)ItemId.IDC_TRIM_CURRENT);
                    }
                    else
                    {
                        // 没有指定当前播放点，让它从起始点开始
                        this.mediaPlayer.videoSlider.ValueSeconds = Set.GetDouble((int)ItemId.IDC_TRIM_START);
                    }
                    // If the file cannot be played, MediaPlayer_MediaFailedEvent shows the
                    // localized IDS_TrimMediaFailed message and then cancels the dialog.
                    this.mediaPlayer.MediaFailedEvent += new RoutedEventHandler(MediaPlayer_MediaFailedEvent);
                }
            }
        }

        private void MediaPlayer_MediaFailedEvent(object sender, RoutedEventArgs e)
        {
            Hnc.Controls.MessageBox.Show(Engine, Engine.StringManager.GetString("IDS_TrimMediaFailed"));
            OnCancel();
        }

        /// <summary>
        /// 初始化按钮控件
        /// </summary>
        private void InitButtonCtrl()
        {
            // 上一个按钮
            prevButton = Find("IDC_Previous") as Button;
            if (prevButton != null)
            {
                // Each icon comes from a framework path id and is lower-cased before the image
                // lookup; a button missing from the layout is skipped and gets no handler in
                // RegisterEvent.
                string bmpPath = HslApp.Framework.GetPathName("IDB_MULTIMEDIA_PREV");
                prevButton.Image = Engine.ImageManager.GetFullPathImage(bmpPath.ToLower());
            }

            // 播放按钮
            playButton = Find("IDC_Play") as Button;
            if (playButton != null)
            {
                string bmpPath = HslApp.Framework.GetPathName("IDB_MULTIMEDIA_PLAY");
                playButton.Image = Engine.ImageManager.GetFullPathImage(bmpPath.ToLower());
            }

            // 下一个按钮
            nextButton = Find("IDC_Next") as Button;
            if (nextButton != null)
            {
                string bmpPath = HslApp.Framework.GetPathName("IDB_MULTIMEDIA_NEXT");
                nextButton.Image = Engine.ImageManager.GetFullPathImage(bmpPath.ToLower());
            }
        }

        /// <summary>
        /// 初始化文本框控件
        /// </summary>
        private void InitSpinCtrl()
        {
            spinStart = Find("IDC_Start") as Spin;
            if (spinStart != null)
            {
                // Both spins start at 0 because their ranges depend on the video length, which is
                // unknown until the media opens.
                spinStart.Value = 0.0;
            }

            spinEnd = Find("IDC_End") as Spin;
            if (spinEnd != null)
            {
                spinEnd.Value = 0.0;
            }
        }

        /// <summary>
        /// 设置控件
        /// </summary>
        private void SetCtrl()
        {
            // 标题
            this.SetTitle();

        }

        /// <summary>
        /// 设置标题
        /// </summary>
        private void SetTitle()
        {
            // 获得视频文件名
            Label label = Find("IDC_Title") as Label;
            if (label != null)
            {
                // The label shows the IDC_TRIM_TITLE string from Set without any change.
                label.Caption = Set.GetString((int)ItemId.IDC_TRIM_TITLE);
            }
        }

        /// <summary>
        /// Called from MediaOpendedHandler, only on the first opening. It fills both spins from
        /// Set, caps them at the video length, and turns the stored end offset into an end position
        /// on both the spin and the slider.
        /// </summary>
        private void SetSpinCtrl()
        {
            // 获得总时长
            double totalSeconds = 0;
            if (this.mediaPlayer != null)
            {

                if (this.mediaPlayer.videoSlider != null)
                {
                    // The length is cut, not rounded, to milliseconds: 12.34567 becomes 12.345. It
                    // stays 0 if there is no player or slider, which leaves both spin maximums at
                    // 0.
                    totalSeconds = Math.Truncate(this.mediaPlayer.videoSlider.TotalSeconds * 1000) / 1000;
                }
            }

            if (spinStart != null)
            {
                spinStart.Value = Set.GetDouble((int)ItemId.IDC_TRIM_START);
                spinStart.Max = totalSeconds;
            }

            if (spinEnd != null)
            {
                // Example: length 120 and a stored offset of 20 give an end of 100; an offset
                // larger than the length gives a negative result, which is clamped to 0.
                double time = totalSeconds - Set.GetDouble((int)ItemId.IDC_TRIM_END);
                if (time < 0)
                {
                    time = 0;
                }
                spinEnd.Value = time;
                spinEnd.Max = totalSeconds;
                if (this.mediaPlayer != null && this.mediaPlayer.videoSlider != null)
                {
                    // Writing the end back replaces the raw offset that InitVideoPlayer put on the
                    // slider with the real end position.
                    this.mediaPlayer.videoSlider.EndSecondsValue = time;
                }
            }
        }

        #endregion

        /// <summary>
        /// 处理控件命令
        /// </summary>
        private void InitCommanding()
        {
            // 注册事件
            this.RegisterEvent();
        }

        /// <summary>
        /// Shows the play icon when the player is closed or paused and the pause icon while it
        /// plays. The button is looked up by id on each call; the local variable hides the
        /// playButton field.
        /// </summary>
        private void UpdatePlayButton()
        {
            if (mediaPlayer != null)
            {
                Button playButton = Find("IDC_Play") as Button;
                if (playButton != null)
                {
                    string bmpPath;
                    if (this.mediaPlayer.isClose || this.mediaPlayer.isPause)
                    {
                        bmpPath = HslApp.Framework.GetPathName("IDB_MULTIMEDIA_PLAY");
                        playButton.Image = Engine.ImageManager.GetFullPathImage(bmpPath.ToLower());
                    }
                    else
                    {
                        bmpPath = HslApp.Framework.GetPathName("IDB_MULTIMEDIA_PAUSE");
                        playButton.Image = Engine.ImageManager.GetFullPathImage(bmpPath.ToLower());
                    }
                }
            }
        }
        /// <summary>
        /// 注册事件
        /// </summary>
        private void RegisterEvent()
        {
            if (this.prevButton != null)
            {
                this.prevButton.Commanding += new EventHandler(prevButton_Commanding);
            }

            if (this.playButton != null)
            {
                this.playButton.Commanding += new EventHandler(playButton_Commanding);
            }

            if (this.nextButton != null)
            {
                this.nextButton.Commanding += new EventHandler(nextButton_Commanding);
            }

            if (this.spinStart != null)
            {
                this.spinStart.Commanding += new EventHandler(spinStart_Commanding);
            }

            if (this.spinEnd != null)
            {
                this.spinEnd.Commanding += new EventHandler(spinEnd_Commanding);
            }

            // Slider and playback events are wired only when both the slider and the screen exist;
            // UnregisterEvent checks the same conditions, so every subscription made here has a
            // matching removal.
            if (this.mediaPlayer != null)
            {
                if (this.mediaPlayer.videoSlider != null)
                {
                    if (this.mediaPlayer.screen != null)
                    {
                        // One handler serves both MouseMove and MouseUp, so the start spin follows
                        // the marker during a drag and gets its final value on release.
                        this.mediaPlayer.videoSlider.StartPosition.MouseMove += new System.Windows.Input.MouseEventHandler(startPosition_Commanding);
                        // The handler's MouseEventArgs parameter lets it bind to
                        // MouseButtonEventHandler through parameter contravariance.
                        this.mediaPlayer.videoSlider.StartPosition.MouseUp += new System.Windows.Input.MouseButtonEventHandler(startPosition_Commanding);
                        // PreviewMouseUp only refreshes the play icon once a marker is released.
                        this.mediaPlayer.videoSlider.StartPosition.PreviewMouseUp += new System.Windows.Input.MouseButtonEventHandler(startPositionMouseUp_Commanding);

                        this.mediaPlayer.videoSlider.EndPosition.MouseMove += new System.Windows.Input.MouseEventHandler(endPosition_Commanding);
                        this.mediaPlayer.videoSlider.EndPosition.MouseUp += new System.Windows.Input.MouseButtonEventHandler(endPosition_Commanding);
                        this.mediaPlayer.videoSlider.EndPosition.PreviewMouseUp += new System.Windows.Input.MouseButtonEventHandler(endPositionMouseUp_Commanding);

                        this.mediaPlayer.videoSlider.Thumb.PreviewMouseUp += new System.Windows.Input.MouseButtonEventHandler(Thumb_PreviewMouseUp);
                        this.mediaPlayer.videoSlider.MouseUp += new System.Windows.Input.MouseButtonEventHandler(videoSlider_MouseUp);

                        // MediaOpened drives the one-time spin setup; MediaEnded and the player's
                        // pause event only refresh the play icon.
                        this.mediaPlayer.screen.MediaOpened += new RoutedEventHandler(MediaOpendedHandler);
                        this.mediaPlayer.screen.MediaEnded += new RoutedEventHandler(MediaEndedHandler);
                        this.mediaPlayer.MediaPauseEvent += new HslVideoPlayer.MediaPauseEventHandler(MediaPauseHandler);
                    }
                }
            }
        }

        /// <summary>
        /// 注销事件
        /// </summary>
        private void UnregisterEvent()
        {
            if (this.prevButton != null)
            {
                // Removing a newly built delegate works because delegates compare equal when their
                // target and method match.
                this.prevButton.Commanding -= new EventHandler(prevButton_Commanding);
            }

            if (this.playButton != null)
            {
                this.playButton.Commanding -= new EventHandler(playButton_Commanding);
            }

            if (this.nextButton != null)
            {
                this.nextButton.Commanding -= new EventHandler(nextButton_Commanding);
            }

            if (this.spinStart != null)
            {
                this.spinStart.Commanding -= new EventHandler(spinStart_Commanding);
            }

            if (this.spinEnd != null)
            {
                this.spinEnd.Commanding -= new EventHandler(spinEnd_Commanding);
            }

            if (this.mediaPlayer != null)
            {
                if (this.mediaPlayer.videoSlider != null)
                {
                    if (this.mediaPlayer.screen != null)
                    {
                        this.mediaPlayer.videoSlider.StartPosition.MouseMove -= new System.Windows.Input.MouseEventHandler(startPosition_Commanding);
                        this.mediaPlayer.videoSlider.StartPosition.MouseUp -= new System.Windows.Input.MouseButtonEventHandler(startPosition_Commanding);
                        this.mediaPlayer.videoSlider.StartPosition.PreviewMouseUp -= new System.Windows.Input.MouseButtonEventHandler(startPositionMouseUp_Commanding);

                        this.mediaPlayer.videoSlider.EndPosition.MouseMove -= new System.Windows.Input.MouseEventHandler(endPosition_Commanding);
                        this.mediaPlayer.videoSlider.EndPosition.MouseUp -= new System.Windows.Input.MouseButtonEventHandler(endPosition_Commanding);
                        this.mediaPlayer.videoSlider.EndPosition.PreviewMouseUp -= new System.Windows.Input.MouseButtonEventHandler(endPositionMouseUp_Commanding);

                        this.mediaPlayer.videoSlider.Thumb.PreviewMouseUp -= new System.Windows.Input.MouseButtonEventHandler(Thumb_PreviewMouseUp);
                        this.mediaPlayer.videoSlider.MouseUp -= new System.Windows.Input.MouseButtonEventHandler(videoSlider_MouseUp);

                        this.mediaPlayer.screen.MediaOpened -= new RoutedEventHandler(MediaOpendedHandler);
                        this.mediaPlayer.screen.MediaEnded -= new RoutedEventHandler(MediaEndedHandler);
                        this.mediaPlayer.MediaPauseEvent -= new HslVideoPlayer.MediaPauseEventHandler(MediaPauseHandler);
                    }
                }
            }
        }

        #region 命令
        /// <summary>
        /// 上一个按钮被按下
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">系统参数</param>
        private void prevButton_Commanding(object sender, EventArgs e)
        {
            if (mediaPlayer != null)
            {
                // The icon is refreshed after the jump so that it matches the player's isClose and
                // isPause flags.
                this.mediaPlayer.MediaPrevious();
                UpdatePlayButton();
            }
        }

        /// <summary>
        /// 下一个按钮被按下
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">系统参数</param>
        private void nextButton_Commanding(object sender, EventArgs e)
        {
            if (mediaPlayer != null)
            {
                this.mediaPlayer.MediaNext();
                UpdatePlayButton();
            }
        }

        /// <summary>
        /// 播放/暂停按钮被按下
        /// </summary>
        /// <param name="sender">按钮</param>
        /// <param name="e">系统参数</param>
        private void playButton_Commanding(object sender, EventArgs e)
        {
            if (mediaPlayer != null)
            {
                // Toggles playback: a closed or paused player starts playing, any other state
                // pauses it; UpdatePlayButton then reads the new flags.
                if (this.mediaPlayer.isClose || this.mediaPlayer.isPause)
                {
                    this.mediaPlayer.MediaPlay();
                }
                else
                {
                    this.mediaPlayer.MediaPause();
                }
                UpdatePlayButton();
            }
        }

        /// <summary>
        /// 开始位置的滑动块被拖动
        /// </summary>
        /// <param name="sender">滑动捐块</param>
        /// <param name="e">系统参数</param>
        private void startPosition_Commanding(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (mediaPlayer != null)
            {
                if (this.mediaPlayer.videoSlider != null)
                {
                    // The spin is found again by id instead of through spinStart, and shows the
                    // marker's StartSecondsValue in seconds.
                    Spin start = Find("IDC_Start") as Spin;
                    if (start != null)
                    {
                        start.Value = this.mediaPlayer.videoSlider.StartSecondsValue;
                    }
                }
            }
        }

        private void startPositionMouseUp_Commanding(object sender, System.Windows.Input.MouseEventArgs e)
        {
            UpdatePlayButton();
        }

        /// <summary>
        /// 结束位置的滑动块被拖动
        /// </summary>
        /// <param name="sender">滑动块</param>
        /// <param name="e">系统参数</param>
        private void endPosition_Commanding(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (mediaPlayer != null)
            {
                if (this.mediaPlayer.videoSlider != null)
                {
                    Spin end = Find("IDC_End") as Spin;
                    if (end != null)
                    {
                        // The end spin shows the end position, not the offset from the end that
                        // OnOK stores.
                        end.Value = this.mediaPlayer.videoSlider.EndSecondsValue;
                    }
                }
            }
        }

        private void endPositionMouseUp_Commanding(object sender, System.Windows.Input.MouseEventArgs e)
        {
            UpdatePlayButton();
        }

        /// <summary>
        /// 开始位置被改动
        /// </summary>
        /// <param name="sender">Spin</param>
        /// <param name="e">系统参数</param>
        private void spinStart_Commanding(object sender, EventArgs e)
        {    
            // 当开始时间大于结束时间时，动态进行调整
            Spin spin = sender as Spin;
            if (spin != null)
            {
                if (this.mediaPlayer != null)
                {
                    double time = spin.Value;

                    // Example: with the end at 30, typing 45 sets the start to 30 and writes 30
                    // back into the spin, so the start never passes the end.
                    if (time > mediaPlayer.videoSlider.EndSecondsValue)
                    {
                        time = mediaPlayer.videoSlider.EndSecondsValue;
                        spin.Value = time;
                    }
                    mediaPlayer.videoSlider.StartSecondsValue = time;
                    // The playhead jumps to the new start, and the middle line is redrawn for the
                    // new range.
                    mediaPlayer.videoSlider.ValueSeconds = time;
                    mediaPlayer.videoSlider.UpdateMiddleLine();
                }
            }
        }

        /// <summary>
        /// 结束位置被改动
        /// </summary>
        /// <param name="sender">Spin</param>
        /// <param name="e">系统参数</param>
        private void spinEnd_Commanding(object sender, EventArgs e)
        {            
            Spin spin = sender as Spin;
            if (spin != null)
            {
                if (this.mediaPlayer != null)
                {
                    double time = spin.Value;

                    // An unchanged value returns at once, leaving the playhead where it is.
                    if (this.mediaPlayer.videoSlider.EndSecondsValue == time)
                    {
                        return;
                    }
                    // Example: with the start at 10, typing 5 sets the end to 10 and corrects the
                    // spin, so the end never comes before the start.
                    if (time < mediaPlayer.videoSlider.StartSecondsValue)
                    {
                        time = mediaPlayer.videoSlider.StartSecondsValue;
                        spin.Value = time;
                    }
                    mediaPlayer.videoSlider.EndSecondsValue = time;
                    // The playhead goes back to the trim start, not to the new end.
                    mediaPlayer.videoSlider.ValueSeconds = mediaPlayer.videoSlider.StartSecondsValue;
                    mediaPlayer.videoSlider.UpdateMiddleLine();
                }
            }
        }
        
        /// <summary>
        /// 视频播放结束事件
        /// </summary>
        /// <param name="sender">MediaElement</param>
        /// <param name="e">系统参数</param>
        private void MediaEndedHandler(object sender, RoutedEventArgs e)
        {
            UpdatePlayButton();
        }

        /// <summary>
        /// 加载视频文件事件
        /// </summary>
        /// <param name="sender">MediaElement</param>
        /// <param name="e">系统参数</param>
        private void MediaOpendedHandler(object sender, RoutedEventArgs e)
        {
            // Only the first opening fills the spins from Set; later openings skip it so the range
            // the user edited is not replaced by the stored values.
            if (isinit)
            {
                // 设置起始、结束位置
                this.SetSpinCtrl();
                isinit = false;
            }

            UpdatePlayButton();
        }

        /// <summary>
        /// 暂停视频播放事件
        /// </summary>
        private void MediaPauseHandler()
        {
            UpdatePlayButton();
        }

        /// <summary>
        /// 视频滑动条上鼠标点击左键事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Thumb_PreviewMouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            UpdatePlayButton();
        }

        private void videoSlider_MouseUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            UpdatePlayButton();
        }
        #endregion
        #endregion

        #endregion 方法
    }
}

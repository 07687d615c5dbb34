using System;
using System.Windows;
using System.Windows.Controls;

namespace Hsl.Controls.HslVideoPlayer
{
    /// <summary>
    /// Plays a media file in its screen above a trim slider; the slider's playhead follows playback
    /// and playback stops at the slider's end handle.
    /// </summary>
    public class HslVideoPlayer : UserControl
    {
        public delegate void MediaPauseEventHandler();
        public event MediaPauseEventHandler MediaPauseEvent;
        public event RoutedEventHandler MediaFailedEvent;

        public MediaElement screen = new MediaElement { LoadedBehavior = MediaState.Manual, ScrubbingEnabled = true };
        public HslVideoSlider videoSlider = new HslVideoSlider();
        public bool isPause = true;
        public bool isClose = true;

        /// <summary> Seconds that MediaPrevious and MediaNext step by. </summary>
        private const double StepSeconds = 1.0;
        private readonly System.Windows.Threading.DispatcherTimer timer = new System.Windows.Threading.DispatcherTimer { Interval = TimeSpan.FromMilliseconds(100) };

        public HslVideoPlayer()
        {
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(videoSlider, Dock.Bottom);
            panel.Children.Add(videoSlider);
            panel.Children.Add(screen);
            Content = panel;
            screen.MediaOpened += (sender, e) => { if (screen.NaturalDuration.HasTimeSpan) videoSlider.TotalSeconds = screen.NaturalDuration.TimeSpan.TotalSeconds; };
            screen.MediaFailed += (sender, e) => { isClose = true; if (MediaFailedEvent != null) MediaFailedEvent(this, e); };
            screen.MediaEnded += (sender, e) => MediaPause();
            videoSlider.ValueChanged += (sender, e) => { if (isPause) screen.Position = TimeSpan.FromSeconds(videoSlider.ValueSeconds); };
            timer.Tick += (sender, e) => OnTick();
        }

        public void OpenFile(string path)
        {
            screen.Source = new Uri(path, UriKind.RelativeOrAbsolute);
            isClose = false;
            // Opening in Manual mode needs a Play/Pause to load the first frame.
            screen.Play();
            MediaPause();
        }

        public void MediaPlay()
        {
            if (videoSlider.ValueSeconds >= videoSlider.EndSecondsValue)
                videoSlider.ValueSeconds = videoSlider.StartSecondsValue;
            screen.Position = TimeSpan.FromSeconds(videoSlider.ValueSeconds);
            screen.Play();
            isPause = false;
            isClose = false;
            timer.Start();
        }

        public void MediaPause()
        {
            screen.Pause();
            timer.Stop();
            isPause = true;
            if (MediaPauseEvent != null)
                MediaPauseEvent();
        }

        public void MediaPrevious() { Seek(videoSlider.ValueSeconds - StepSeconds); }

        public void MediaNext() { Seek(videoSlider.ValueSeconds + StepSeconds); }

        private void Seek(double seconds)
        {
            videoSlider.ValueSeconds = Math.Max(videoSlider.StartSecondsValue, Math.Min(videoSlider.EndSecondsValue, seconds));
            screen.Position = TimeSpan.FromSeconds(videoSlider.ValueSeconds);
        }

        private void OnTick()
        {
            videoSlider.ValueSeconds = screen.Position.TotalSeconds;
            if (videoSlider.ValueSeconds >= videoSlider.EndSecondsValue)
                MediaPause();
        }
    }
}

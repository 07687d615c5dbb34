using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Widget that the UX XML element of the same name creates (see Loader/HslAnimationTimelineListLoader); it runs
    /// the command bound to it.
    /// </summary>
    public partial class HslAnimationTimelineList : Hnc.Controls.Widgets.Widget
    {
        public HslAnimationTimelineList(Engine engine)
            : base(engine)
        {
            playButton = new Button(engine);
            playButton.Id = "PlayButton";
            Content = playButton;
        }

        private Button playButton;

        /// <summary> Set when the play button is pressed while the timeline runs its animation. </summary>
        public bool IsPlayButtonPressed { get; set; }

        public Button GetPlayButton()
        {
            return playButton;
        }
        public System.Collections.Generic.List<int> AfterDragIndexs { get; } = new System.Collections.Generic.List<int>();
        public int GetCount() { return Items.Count; }
        public System.Collections.Generic.List<HslAnimationTimelineListItem> Items { get; } = new System.Collections.Generic.List<HslAnimationTimelineListItem>();
        public void OnAnimationProgress(int nPlayedMsec) { }
        public bool OnEndAnimationProgress() { return default(bool); }
        public void OnStartAnimationProgress(int index) { }
        public void SetSelectedIndex(System.Collections.Generic.List<KeyValuePair<int, int>> selectItems) { }
        public void SetSelectedIndexByEventLock(int index) { }
    }
}

// Stand-in for the vendor framework's ProgressBarHwndHostWidget.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Native
{
    public static class ProgressBarHwndHostWidget
    {
        private static readonly Dictionary<Hnc.Controls.Views.FrameWindow, KeyValuePair<int, string>> progress = new Dictionary<Hnc.Controls.Views.FrameWindow, KeyValuePair<int, string>>();
        public static void CreateStatusProgressBar(Hnc.Controls.Views.FrameWindow frame) { progress[frame] = new KeyValuePair<int, string>(0, null); }
        public static void EnableStatusProgressBar(Hnc.Controls.Views.FrameWindow frame, bool isEnable) { if (!isEnable) progress.Remove(frame); else if (!progress.ContainsKey(frame)) CreateStatusProgressBar(frame); }
        public static void ProgressStatus(Hnc.Controls.Views.FrameWindow frame, int value, string text) { progress[frame] = new KeyValuePair<int, string>(value, text); }
    }
}

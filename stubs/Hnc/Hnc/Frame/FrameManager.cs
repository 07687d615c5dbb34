// Stand-in for the vendor framework's FrameManager.
using System;
using System.Collections.Generic;

namespace Hnc.Frame
{
    public class FrameManager
    {
        private readonly List<Hnc.Controls.Views.FrameWindow> frames = new List<Hnc.Controls.Views.FrameWindow>();
        public Hnc.Controls.Views.FrameWindow CurrentFrame { get; set; }
        public event EventHandler AllFrameClosed;
        public Hnc.Controls.Views.FrameWindow CreateFrame()
        {
            Hnc.Controls.Views.FrameWindow frame = new Hnc.Controls.Views.FrameWindow();
            frames.Add(frame);
            CurrentFrame = frame;
            frame.Closed += closedFrame =>
            {
                frames.Remove(frame);
                if (frames.Count == 0 && AllFrameClosed != null)
                    AllFrameClosed(this, EventArgs.Empty);
            };
            return frame;
        }
        /// <summary>A frame whose Closed raises closed; it is shown at once when isShow.</summary>
        public Hnc.Controls.Views.FrameWindow CreateFrame(Hnc.Controls.Views.FrameEventHandler closed, bool isShow, bool isMain, bool isModeless = false)
        {
            Hnc.Controls.Views.FrameWindow frame = CreateFrame();
            if (closed != null)
                frame.Closed += closed;
            if (isShow)
                frame.Show();
            return frame;
        }

        public void Update(int flag, Hnc.Controls.Views.FrameWindow.UpdatePriority priority)
        {
            foreach (Hnc.Controls.Views.FrameWindow frame in frames)
                if (frame.View is Hnc.Controls.Views.View)
                    ((Hnc.Controls.Views.View)frame.View).Update(flag);
        }
    }
}

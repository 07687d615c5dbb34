using HslAppModule;

namespace Hsl
{
    public sealed partial class HslFrame
    {
        /// <summary>
        /// The record-show window of this frame; none is open until a recording starts.
        /// </summary>
        public HslRecordShowFrame RecordShow { get; set; }

        public HslRecordShowFrame GetRecordShow()
        {
            return RecordShow;
        }

        public HslRehearsalManager GetRehearsalManager()
        {
            return FrameProxy.GetRehearsalManager();
        }
    }

    /// <summary>
    /// The window a show is recorded in; its view size is the size of the recorded slides.
    /// </summary>
    public class HslRecordShowFrame
    {
        private readonly System.Windows.Size viewSize;

        public HslRecordShowFrame(System.Windows.Size viewSize)
        {
            this.viewSize = viewSize;
        }

        public System.Windows.Size GetViewSize()
        {
            return viewSize;
        }
    }
}

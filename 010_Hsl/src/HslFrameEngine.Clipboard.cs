using System;

namespace Hsl
{
    public partial class HslFrameEngine
    {
        /// <summary>
        /// The clipboard panel while it is loaded, or null; it is updated when it comes up.
        /// </summary>
        public static Hnc.Controls.Views.View ClipboardView { get; private set; }

        static void clipboard_Initialized(object sender, EventArgs eventArgs)
        {
            ClipboardView = sender as Hnc.Controls.Views.View;
            if (ClipboardView != null)
                ClipboardView.Update();
        }

        static void clipboard_Uninitialized(object sender, EventArgs eventArgs)
        {
            if (ClipboardView == sender)
                ClipboardView = null;
        }
    }
}

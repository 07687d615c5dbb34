using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> Event handlers of the thumbnail controls. </summary>
    public static class HslThumbnailViewCtrlEvent
    {
        public delegate void ActionHandler(object sender, HslActionEventArgs args);
        public delegate void AddSelectPageHandler(object sender, HslAddSelectPageEventArgs args);
        public delegate void ContextMenuHandler(object sender, HslContextMenuEventArgs args);
        public delegate void MoveItemHandler(object sender, HslMoveItemEventArgs args);
        public delegate void MoveSectionItemHandler(object sender, HslMoveItemEventArgs args);
        public delegate void InsertCursorHandler(object sender, HslInsertCursorEventArgs args);
        public delegate void PreviewAnimationHandler(object sender, HslPreviewAnimationEventArgs args);
        public delegate void SectionExpandedHandler(object sender, HslSectionExpandedEventArgs args);
        public delegate void SelectSlideSectionHandler(object sender, HslSelectSlideSectionEventArgs args);
    }
}

/*
 * Declares what the view layout exposes. This covers activating and reframing the layout for
 * right-to-left views, resizing, and moving focus among views. It also covers saving or restoring
 * layout state through Serialize and RestoreLayout, showing or hiding the note text view, and
 * hooks for idle time and for resize start, progress and end.
 */
using System.Windows;


namespace Hsl.Layout
{
    public interface IHslViewLayout
    {
        void SetActiveLayout(bool isRTLView);
        void UpdateLayoutFrame(bool isRTLView);
        void UpdateSizeLayout();
        void SetThumbnailViewWidth(double width);

        void SetFocusMainView();
        void SetFocusActiveView();
        void Serialize(bool isSave);
        bool IsRestoreLayout();
        void RestoreLayout();
        void DestroyMediaController();
        void InvalidateView();
        void SetFocusNextView();
        void SetFocusPrevView();
        object GetView(int viewStyle);
        Point GetScrollDevicePos( int pageIndex );
        void OnIdle();

        bool OnEnterSizeMove();
        void ResizingStarted();
        void ResizingCompleted();
        void ResizingDelta();

        void ToggleShowHideNoteTextView();
        bool IsShowSlideNoteTextView();    
    }
}

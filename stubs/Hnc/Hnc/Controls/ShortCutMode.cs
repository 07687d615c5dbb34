// Stand-in for the vendor framework's ShortCutMode.
namespace Hnc.Controls
{
    public enum ShortCutMode
    {
        Accel,
        Menu,
        Global,
        NameBox,
        SelectedUIGroup,
        CommentView,
        Show,
        Presenter,
        SlideView,
        Viewer,
    }
}

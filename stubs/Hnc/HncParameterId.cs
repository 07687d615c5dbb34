// Stand-in for the vendor framework's HncParameterId: ids it exchanges with the engine as ints.
public static class HncParameterId
{
    public const int LINEATTR_BRUSH_COLOR = 1;
    public const int LINEATTR_OUTLINE_PEN = 2;
    public const int LINEATTR_WIDTH = 3;
    public const int VIEW_ZOOM_DIALOG_STYLE = 4;
    public const int VIEW_ZOOM_MODE = 5;
    public const int VIEW_ZOOM_PERCENT_SIZE = 6;
    public const int VIEW_ZOOM_RATIO = 7;
    public const int VIEW_ZOOM_SET_USER_FOCUS = 8;
}

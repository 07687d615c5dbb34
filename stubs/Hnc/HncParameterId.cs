// Stand-in for the vendor framework's HncParameterId: ids it exchanges with the engine as ints (the zoom items are those of
// the screen zoom set, HSLITID_SCREEN_ZOOM_*, which the presenter's zoom and the fit-page actor fill by number).
public static class HncParameterId
{
    public const int LINEATTR_BRUSH_COLOR = 1;
    public const int LINEATTR_OUTLINE_PEN = 2;
    public const int LINEATTR_WIDTH = 3;
    public const int VIEW_ZOOM_DIALOG_STYLE = 0x7003;
    public const int VIEW_ZOOM_MODE = 0x7001;
    public const int VIEW_ZOOM_PERCENT_SIZE = 6;
    public const int VIEW_ZOOM_RATIO = 0x7002;
    public const int VIEW_ZOOM_SET_USER_FOCUS = 0x7000;
}

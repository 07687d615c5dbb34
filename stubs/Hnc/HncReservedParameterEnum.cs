// Stand-in for the vendor framework's HncReservedParameterEnum: ids it exchanges with the engine as ints (VT_UINT_ENUM_n is
// the value n, the position a dialog's choice holds).
public static class HncReservedParameterEnum
{
    public const int VE_UINT_ZOOM_ENUM_1 = 1;
    public const int VE_UINT_ZOOM_ENUM_2 = 2;
    public const int VE_UINT_ZOOM_ENUM_3 = 3;
    public const int VE_UINT_ZOOM_ENUM_4 = 4;
    public const int VE_UINT_ZOOM_ENUM_5 = 5;
    public const int VE_UINT_ZOOM_ENUM_6 = 6;
    public const int VIEW_ZOOM_DIALOG_DLGSTYLE_APPENDABLE = 7;
    public const int VIEW_ZOOM_DIALOG_DLGSTYLE_ATTACH = 8;
    public const int VIEW_ZOOM_DIALOG_DLGSTYLE_NORMAL = 9;
    public const int VIEW_ZOOM_DIALOG_DLGSTYLE_SORTER = 10;
    public const int VIEW_ZOOM_DIALOG_DLGSTYLE_SWIPER = 11;
    public const int VIEW_ZOOM_MODE_TYPE_FIT = 12;
    public const int VIEW_ZOOM_MODE_TYPE_FITWIDTH_WITH_PAGEMARGIN = 13;
    public const int VIEW_ZOOM_MODE_TYPE_RATIO = 14;
    public const int VT_UINT_ENUM_0 = 0;
    public const int VT_UINT_ENUM_1 = 1;
    public const int VT_UINT_ENUM_2 = 2;
    public const int VT_UINT_ENUM_3 = 3;
    public const int VT_UINT_ENUM_4 = 4;
    public const int VT_UINT_ENUM_5 = 5;
    public const int VT_UINT_ENUM_6 = 6;
    public const int VT_UINT_ENUM_7 = 7;
    public const int VT_UINT_ENUM_8 = 8;
}

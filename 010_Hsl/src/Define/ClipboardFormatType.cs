namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class ClipboardFormatType
    {
        public const int EMF_Format = 1;
        public const int GIF_FORMAT_DEFINED_BY_HSC = 2;
        public const int HSC_FORMAT_FILENAME = 3;
        public const int HSC_FORMAT_HTML = 4;
        public const int HSC_FORMAT_HWP_NATIVE = 5;
        public const int HSC_FORMAT_OBJECTDESCRIPTOR = 6;
        public const int JPEG_FORMAT_DEFINED_BY_HSC = 7;
        public const int PNG_FORMAT_DEFINED_BY_HSC = 8;
    }
}

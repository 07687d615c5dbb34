// Stand-in for the native base module's ClipboardFormat: the OLE clipboard formats of the paste-special dialog.
namespace HncBaseModule
{
    public static class ClipboardFormat
    {
        public const int EmbeddedObject = -1;
        public const int LinkSource = -2;
    }
}

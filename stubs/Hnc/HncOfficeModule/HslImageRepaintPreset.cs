// Stand-in for the native office module's HslImageRepaintPreset (the picture-effect presets the gallery lists; the last member is their count).
namespace HncOfficeModule
{
    public static class HslImageRepaintPreset
    {
        public const int IRPS_MAX = 7;
    }
}

// Stand-in for the native office module's HslImageLuminancePreset (the picture-effect presets the gallery lists; the last member is their count).
namespace HncOfficeModule
{
    public static class HslImageLuminancePreset
    {
        public const int IL_MAX = 25;
    }
}

// Stand-in for the native office module's HslImageArtEffectPreset (the picture-effect presets the gallery lists; the last member is their count).
namespace HncOfficeModule
{
    public static class HslImageArtEffectPreset
    {
        public const int IAE_MAX = 23;
    }
}

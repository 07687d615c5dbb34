// Stand-in for the native office module's HslImageSharpenSoftenPreset (the picture-effect presets the gallery lists; the last member is their count).
namespace HncOfficeModule
{
    public static class HslImageSharpenSoftenPreset
    {
        public const int ISS_MAX = 5;
    }
}

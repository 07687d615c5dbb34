// Stand-in for the native office module's HslImageSaturationPreset (the picture-effect presets the gallery lists; the last member is their count).
namespace HncOfficeModule
{
    public static class HslImageSaturationPreset
    {
        public const int ISA_MAX = 7;
    }
}

// Stand-in for the native office module's HslImageColorTemperaturePreset (the picture-effect presets the gallery lists; the last member is their count).
namespace HncOfficeModule
{
    public static class HslImageColorTemperaturePreset
    {
        public const int ICTP_MAX = 7;
    }
}

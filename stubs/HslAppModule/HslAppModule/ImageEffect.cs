// Stand-in for the native engine module's ImageEffect.
namespace HslAppModule
{
    public static class ImageEffect
    {
        public const int EffectNone = 1;
        public const int EffectGrayscale = 2;
        public const int EffectBlackOrWhite = 3;
        public const int EffectDuotone = 4;
    }
}

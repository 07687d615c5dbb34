// Stand-in for the vendor parameter-set module's HncPropertyId (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class HncPropertyId
    {
        public const int pidImageEffect = 1;
        public const int pidEffectName = 2;
        public const int pidTransparency = 3;
        public const int pidMarkerSize = 4;
        public const int pidPaintBrushSize = 5;
        public const int pidIntensity = 6;
        public const int pidFrequency = 7;
        public const int pidBlur = 8;
        public const int pidPatchWorkGridSize = 9;
        public const int pidPatchWorkBlur = 10;
        public const int pidFilmGrainSize = 11;
        public const int pidScaling = 12;
        public const int pidDetail = 13;
        public const int pidSmoothness = 14;
        public const int pidDistance = 15;
        public const int pidAngle = 16;
        public const int pidPrintOutFrequency = 17;
        public const int pidWaterColorRadius = 18;
        public const int pidBrushSize = 19;
        public const int pidSketchBrushSize = 20;
        public const int pidSoftness = 21;
        public const int pidWarmth = 22;
    }
}

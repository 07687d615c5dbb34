namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class EHmiPID
    {
        public const int hmiColor = 1;
        public const int hmiInterFillType = 2;
        public const int hmiModifyFilledBitmapComments = 3;
        public const int hmiModifyFilledBitmapFilename = 4;
        public const int hmiModifyFilledBitmapRelativeToDocument = 5;
        public const int hmiModifyFilledBitmapTitle = 6;
        public const int hmiPictureEffectAngle = 7;
        public const int hmiPictureEffectBrightness = 8;
        public const int hmiPictureEffectBrushSize = 9;
        public const int hmiPictureEffectContrast = 10;
        public const int hmiPictureEffectDetail = 11;
        public const int hmiPictureEffectDistance = 12;
        public const int hmiPictureEffectEffectBlur = 13;
        public const int hmiPictureEffectEffectFrequency = 14;
        public const int hmiPictureEffectEffectIntensity = 15;
        public const int hmiPictureEffectEffectRadius = 16;
        public const int hmiPictureEffectEffectTransparency = 17;
        public const int hmiPictureEffectFilmGrainSize = 18;
        public const int hmiPictureEffectPaintBrushSize = 19;
        public const int hmiPictureEffectPaintMarkerSize = 20;
        public const int hmiPictureEffectPatchworkBlur = 21;
        public const int hmiPictureEffectPatchworkGridSize = 22;
        public const int hmiPictureEffectPatchworkScaling = 23;
        public const int hmiPictureEffectPrintOutFrequency = 24;
        public const int hmiPictureEffectSaturation = 25;
        public const int hmiPictureEffectSharpness = 26;
        public const int hmiPictureEffectSketchBrushSize = 27;
        public const int hmiPictureEffectSmoothness = 28;
        public const int hmiPictureEffectSoftness = 29;
        public const int hmiPictureEffectTemperature = 30;
        public const int hmiPictureEffectWarmth = 31;
        public const int hmiPictureEffectWaterColorRadius = 32;
        public const int hmiTransformCropBRx = 33;
        public const int hmiTransformCropBRy = 34;
        public const int hmiTransformCropTLx = 35;
        public const int hmiTransformCropTLy = 36;
        public const int hmiTransformHorizontalCenter = 37;
        public const int hmiTransformLeftTopX = 38;
        public const int hmiTransformLeftTopY = 39;
        public const int hmiTransformRelativeOriginalSize = 40;
        public const int hmiTransformRotateAngle = 41;
        public const int hmiTransformSetHeightRatio = 42;
        public const int hmiTransformSetWidthRatio = 43;
        public const int hmiTransformVerticalCenter = 44;
    }
}

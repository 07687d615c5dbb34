/*
 * Enumerates 68 parameter kinds as fixed integer codes from 0 through 67, whose names cover shape,
 * text, picture, background, theme, table, bullet and chart settings.
 */
namespace HpdfAppModule
{
    /// <summary>
    /// Each value is written out explicitly and none repeats, so moving a line renumbers nothing,
    /// but any new member must be given an unused value by hand.
    /// </summary>
    public enum ParameterType
    {
        UIIndex = 0,
        DrawShapeHandler = 1,
        ColorSchemeCurrentDoc = 2,
        FillColor = 3,
        OutlineColor = 4,
        ShapeShadowFillColor = 5,
        ShapeGlowFillColor = 6,
        ShapeStyle = 7,
        ShapeGradation = 8,
        ShapeTextureBrush = 9,
        ShapeHatchBrush = 10,
        ShapeBounds = 11,
        DashStyle = 12,
        Arrow = 13,
        ShapeShadow = 14,
        ShapeReflection = 15,
        /// <summary>
        /// The literals switch between decimal and hex, so 0x10 is 16 and follows ShapeReflection
        /// at 15 directly.
        /// </summary>
        ShapeGlow = 0x10,
        ShapeSoftEdge = 0x11,
        FillOverlay = 0x12,
        ShapeBevel = 0x13,
        ShapeRotation3D = 20,
        TextStyle = 0x15,
        TextOutlineColor = 0x16,
        TextFillColor = 0x17,
        TextShadowFillColor = 0x18,
        TextGlowFillColor = 0x19,
        TextGradation = 0x1a,
        TextOutlineStyle = 0x1b,
        TextOutlineWidth = 0x1c,
        TextOutlineAlpha = 0x1d,
        TextShadowWorkspace = 30,
        TextGlowWorkspace = 0x1f,
        TextReflectionWorkspace = 0x20,
        PictureRecolor = 0x21,
        PictureBrightness = 0x22,
        PictureContrast = 0x23,
        BackgroundStyle = 0x24,
        Theme = 0x25,
        ColorScheme = 0x26,
        TableFillBackgroundColor = 0x27,
        /// <summary>
        /// 40 is 0x28, which follows TableFillBackgroundColor at 0x27 (39) with no gap.
        /// </summary>
        TableBorderColor = 40,
        TableDashStyle = 0x29,
        CharBullet = 0x2a,
        NumberBullet = 0x2b,
        ChartSet = 0x2c,
        ChartValueAxisSet = 0x2d,
        ChartCategoryAxisSet = 0x2e,
        ChartDateAxisSet = 0x2f,
        ChartSeriesSet = 0x30,
        ChartLegendSet = 0x31,
        ChartDataLabelSet = 50,
        ChartOutlineColor = 0x33,
        ChartShapeColor = 0x34,
        ChartShapeLineThickness = 0x35,
        ChartFillBrush = 0x36,
        ChartSolidBrush = 0x37,
        ChartGradientPresetBrush = 0x38,
        ShapeGradientBrush = 0x39,
        ChartRecentBrush = 0x3a,
        ChartRecentPen = 0x3b,
        ChartDefaultBrush = 60,
        ChartDefaultPen = 0x3d,
        ChartEffects = 0x3e,
        BackgroundFill = 0x3f,
        BackgroundFillColor = 0x40,
        BackgroundFillPatternForegroundColor = 0x41,
        BackgroundFillPatternBackgroundColor = 0x42,
        /// <summary>
        /// This is the highest code, 0x43 or 67, so the next unused value is 0x44 (68).
        /// </summary>
        ChartHatchBrush = 0x43
    }
}

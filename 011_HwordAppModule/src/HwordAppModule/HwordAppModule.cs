/*
 * Three enums give the module its shared codes: ParameterType keys formatting parameters for
 * shapes, text, pictures, tables and charts, SelectionType tells what kind of selection is
 * current, and StoryType tells which part of the document a story belongs to. None of them has
 * methods. Their meaning rests only on their integer values, so member order matters wherever
 * these values are stored or passed as numbers.
 */
namespace HwordAppModule {
    public enum ParameterType {
        /// <summary>
        /// Only this member has a value set by hand, so the rest count up from it: UIIndex is 0 and
        /// DrawShapeHandler is 1. Because default(ParameterType) is therefore UIIndex, not None,
        /// None must be assigned explicitly.
        /// </summary>
        None = -1,

        UIIndex,

        DrawShapeHandler,
        CharShapeHandler,

        // current document
        ColorSchemeCurrentDoc,

        //fill
        FillColor,

        OutlineColor,

        //shadow
        ShapeShadowFillColor,

        //glow
        ShapeGlowFillColor,

        //shape style
        ShapeStyle,

        //fill
        ShapeGradation,
        ShapeTextureBrush,
        ShapeHatchBrush,

        //position
        ShapeBounds,

        //linestyle
        DashStyle,
        Arrow,
        ShapeShadow,
        ShapeReflection,
        ShapeGlow,
        ShapeSoftEdge,

        //shape effect
        FillOverlay,
        ShapeBevel,
        ShapeRotation3D,

        //text style
        TextStyle,

        //textfill
        TextOutlineColor,

        TextFillColor,
        TextShadowFillColor,
        TextGlowFillColor,
        TextGradation,

        //text outline
        TextOutlineStyle,

        TextOutlineWidth,
        TextOutlineAlpha,

        //text effect
        TextShadowWorkspace,
        TextGlowWorkspace,
        TextReflectionWorkspace,

        //picture
        PictureRecolor,
        PictureBrightness,
        PictureContrast,

        //background
        BackgroundStyle,

        //document theme 
        Theme,
        ColorScheme,
        //table theme;
        TableFillBackgroundColor,
        TableBorderColor,
        TableDashStyle,

        CharBullet,
        NumberBullet,

        ChartSet,
        ChartValueAxisSet,
        ChartCategoryAxisSet,
        ChartDateAxisSet,
        ChartSeriesSet,
        ChartLegendSet,
        ChartDataLabelSet,

        //chart theme
        ChartOutlineColor,
        ChartShapeColor,
        ChartShapeLineThickness,
        ChartFillBrush,
        ChartSolidBrush,
        ChartGradientPresetBrush,
        ShapeGradientBrush,
        ChartRecentBrush,
        ChartRecentPen,
        ChartDefaultBrush,
        ChartDefaultPen,
        ChartEffects,

        //chart background
        BackgroundFill,
        BackgroundFillColor,
        BackgroundFillPatternForegroundColor,
        BackgroundFillPatternBackgroundColor,

        //chart area
        ChartHatchBrush,
        ChartShapeShadowFillColor,
        ChartShapeGlowFillColor,

        /// <summary>
        /// New members belong after this one, because an insertion anywhere earlier moves every
        /// later value up by one.
        /// </summary>
        TextEffectHandler,
    }
}
namespace HwordAppModule {
    public enum SelectionType {
        /// <summary>
        /// Starting at 200 puts the codes at 200 to 215, so SELECTION_SHAPE is 201 and
        /// SELECTION_NOT_PRIMITIVE is 215. A default(SelectionType) of 0 therefore matches no
        /// member.
        /// </summary>
        SELECTION_NONE = 200,
        SELECTION_SHAPE,
        SELECTION_TABLE,
        SELECTION_ROWS,
        SELECTION_COLUMNS,
        SELECTION_CELLS,
        SELECTION_TEXTS,
        SELECTION_MULTI,
        SELECTION_BLOCK_TEXTS,
        SELECTION_PICTURE,
        SELECTION_CHART,
        SELECTION_INSERT_OBJECT,
        SELECTION_LINKED_OBJECT,
        SELECTION_HORIZONTAL_LINE,
        SELECTION_TEXTBOX_AND_TABLE,
        SELECTION_NOT_PRIMITIVE,
    }
}
namespace HwordAppModule {
    /// <summary>
    /// No values are set, so STORY_TYPE_MAINTEXT is 0 and the default. STORY_TYPE_NONE is the
    /// highest value, 9, not a negative marker.
    /// </summary>
    public enum StoryType {
        STORY_TYPE_MAINTEXT, // WdStoryType::wdMainTextStory
        STORY_TYPE_HEADERFOOTERS, //  WdStoryType::wdHeaderFooterStory
        STORY_TYPE_COMMENTS, //  WdStoryType::wdCommentsStory
        STORY_TYPE_ENDNOTES, //  WdStoryType::wdEndnotesStory
        STORY_TYPE_FOOTNOTES, //  WdStoryType::wdFootnotesStory
        STORY_TYPE_BODY_TEXTFRAMES,
        STORY_TYPE_HEADER_TEXTFRAMES,
        STORY_TYPE_TASK, // WdStoryType::wdTextFrameStory (TextBox)
        STORY_TYPE_DOC_PARTS, //  WdStoryType::wdTextFrameStory (Chart, Diagram)
        STORY_TYPE_NONE,
    }
}

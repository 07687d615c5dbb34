namespace Hsl.Define
{
    /// <summary>
    /// Animation enums the option buttons and the animation pane compare with the engine's ints.
    /// </summary>
    public static partial class HslAnimationDef
    {
        /// <summary>
        /// The range of the timeline's seconds scale, which the zoom buttons halve and double.
        /// </summary>
        public const double TimeLineSecondsUnitSizeMin = 5;
        public const double TimeLineSecondsUnitSizeMax = 80;

        public enum HslAnimationOptionToolBarButton
        {
            eAnimationOptionType_None,
            eAnimationOptionType_Direction,
            eAnimationOptionType_Behind,
            eAnimationOptionType_Color,
            eAnimationOptionType_RGBColor,
            eAnimationOptionType_Font,
            eAnimationOptionType_Size,
            eAnimationOptionType_Percent,
        }

        public enum HslTimeNodePresetClassType
        {
            eTimeNodePresetClassType_None,
            eTimeNodePresetClassType_Entr,
            eTimeNodePresetClassType_Exit,
            eTimeNodePresetClassType_Emph,
            eTimeNodePresetClassType_Path,
            eTimeNodePresetClassType_Verb,
            eTimeNodePresetClassType_Mediacall,
        }

        /// <summary>
        /// An animation of the gallery: its engine id, its picture and its caption's string id.
        /// </summary>
        public class HslAnimationGroupMapping
        {
            public int AnimationId;
            public string ImageFileName;
            public string StringRes;
        }

        // The gallery's catalogue per group (none, appear, emphasis, finish, motion path) and the
        // animations each group lists by default. The catalogue's entries are not in the sources.
        public static readonly HslAnimationGroupMapping[] s_NoneGroupMappingTable = new HslAnimationGroupMapping[0];
        public static readonly HslAnimationGroupMapping[] s_ApperGroupMappingTable = new HslAnimationGroupMapping[0];
        public static readonly HslAnimationGroupMapping[] s_EmphasisGroupMappingTable = new HslAnimationGroupMapping[0];
        public static readonly HslAnimationGroupMapping[] s_FinishGroupMappingTable = new HslAnimationGroupMapping[0];
        public static readonly HslAnimationGroupMapping[] s_MovePathGroupMappingTable = new HslAnimationGroupMapping[0];
        public static readonly int s_NoneGroupCount = s_NoneGroupMappingTable.Length;
        public static readonly int s_ApperGroupCount = s_ApperGroupMappingTable.Length;
        public static readonly int s_EmphasisGroupCount = s_EmphasisGroupMappingTable.Length;
        public static readonly int s_FinishGroupCount = s_FinishGroupMappingTable.Length;
        public static readonly int s_MovePathGroupCount = s_MovePathGroupMappingTable.Length;

        public static readonly int[] s_NoneAnimationDefaultList = new int[0];
        public static readonly int[] s_ApperAnimationDefaultList = new int[0];
        public static readonly int[] s_EmphasisAnimationDefaultList = new int[0];
        public static readonly int[] s_FinishAnimationDefaultList = new int[0];
        public static readonly int[] s_MovePathAnimationDefaultList = new int[0];
        public static readonly int s_NoneAnimationDefaultListCount = s_NoneAnimationDefaultList.Length;
        public static readonly int s_ApperAnimationDefaultListCount = s_ApperAnimationDefaultList.Length;
        public static readonly int s_EmphasisAnimationDefaultListCount = s_EmphasisAnimationDefaultList.Length;
        public static readonly int s_FinishAnimationDefaultListCount = s_FinishAnimationDefaultList.Length;
        public static readonly int s_MovePathAnimationDefaultListCount = s_MovePathAnimationDefaultList.Length;
    }
}

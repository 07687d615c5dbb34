namespace Hsl.Actor.Shape
{
    using System.Collections.Generic;
    using Hsl.Define;

    /// <summary>
    /// Maps insert gallery ids to group indices and turns group and item into one flat shape index.
    /// </summary>
    internal class InsertShapeMap
    {
        /// <summary>
        /// The insert shape map
        /// </summary>
        private static Dictionary<string, int> shapeMap;

        /// <summary>
        /// Initializes the <see cref="InsertShapeMap"/> class.
        /// </summary>
        static InsertShapeMap()
        {
            shapeMap = new Dictionary<string, int>();

            // The ids are in the same order as the group table in GetGroupStartPos.
            shapeMap.Add("IDC_LineShape", 0);
            shapeMap.Add("IDC_RectShape", 1);
            shapeMap.Add("IDC_BaseShape", 2);
            shapeMap.Add("IDC_BlockArrowShape", 3);
            shapeMap.Add("IDC_MathShape", 4);
            shapeMap.Add("IDC_FlowChartShape", 5);
            shapeMap.Add("IDC_StarShape", 6);
            shapeMap.Add("IDC_CalloutShape", 7);
            shapeMap.Add("IDC_ExecuteButtonShape", 8);
        }

        /// <summary>
        /// Gets the shape map.
        /// </summary>
        /// <returns>
        /// the shape map
        /// </returns>
        public static Dictionary<string, int> GetMap()
        {
            return shapeMap;
        }

        /// <summary>
        /// Gets the index of the merged.
        /// </summary>
        /// <param name="groupIndex">Index of the group.</param>
        /// <param name="itemIndex">Index of the item.</param>
        /// <returns>
        /// the gotten merged index
        /// </returns>
        public static int GetMergedIndex(int groupIndex, int itemIndex)
        {
            // Only nine groups, 0 to 8, exist; any other group gives -1.
            if (0 > groupIndex || groupIndex > 8)
            {
                return -1;
            }

            // itemIndex is not range-checked, so an index past the group's size falls into the
            // next group.
            return GetGroupStartPos(groupIndex) + itemIndex;
        }

        /// <summary>
        /// Gets the group start pos.
        /// </summary>
        /// <param name="groupIndex">Index of the group.</param>
        /// <returns>
        /// the group start pos
        /// </returns>
        public static int GetGroupStartPos(int groupIndex)
        {
            // Out-of-range groups give 0, so bad input cannot be told apart from group 0.
            if (0 > groupIndex || groupIndex > 8)
            {
                return 0;
            }

            // Item count of each group in map order; the start of a group is the sum of all
            // earlier counts, for example group 2 starts at 12 + 9 = 21.
            int[] groupTable = { 12, 9, 50, 32, 6, 28, 20, 16, 12 };

            int startPos = 0;
            for (int i = 0; i < groupIndex; i++)
            {
                startPos += groupTable[i];
            }

            return startPos;
        }
    }
}

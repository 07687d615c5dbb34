namespace Hsl.Actor.Shape
{
    using System.Collections.Generic;
    using Hsl.Define;

    /// <summary>
    /// Same scheme as the insert map but without the line group, so every group number is one
    /// lower.
    /// </summary>
    internal class ChangeShapeMap
    {
        /// <summary>
        /// The change shape map
        /// </summary>
        private static Dictionary<string, int> shapeMap;

        /// <summary>
        /// Initializes the <see cref="ChangeShapeMap"/> class.
        /// </summary>
        static ChangeShapeMap()
        {
            shapeMap = new Dictionary<string, int>();

            // Order must match the group table in GetGroupStartPos.
            shapeMap.Add("IDC_RectShape", 0);
            shapeMap.Add("IDC_BaseShape", 1);
            shapeMap.Add("IDC_BlockArrowShape", 2);
            shapeMap.Add("IDC_MathShape", 3);
            shapeMap.Add("IDC_FlowChartShape", 4);
            shapeMap.Add("IDC_StarShape", 5);
            shapeMap.Add("IDC_CalloutShape", 6);
            shapeMap.Add("IDC_ExecuteButtonShape", 7);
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
            // Eight groups, 0 to 7, are valid; others give -1.
            if (0 > groupIndex || groupIndex > 7)
            {
                return -1;
            }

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
            if (0 > groupIndex || groupIndex > 7)
            {
                return 0;
            }

            // Like the insert table without its first entry of 12, except the base group has 48
            // items here and 50 there; for example group 3 starts at 9 + 48 + 32 = 89.
            int[] groupTable = { 9, 48, 32, 6, 28, 20, 16, 12 };

            int startPos = 0;
            for (int i = 0; i < groupIndex; i++)
            {
                startPos += groupTable[i];
            }

            return startPos;
        }
    }
}

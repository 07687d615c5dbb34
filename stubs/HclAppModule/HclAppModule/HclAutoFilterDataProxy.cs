// Stand-in for the native HclAppModule's HclAutoFilterDataProxy: the colours found in an auto-filter column.
using System.Collections.Generic;

namespace HclAppModule
{
    public class HclAutoFilterDataProxy
    {
        /// <summary>Fore colour, background colour and pattern of each cell colour.</summary>
        public List<int[]> CellColors { get; } = new List<int[]>();
        public List<int> FontColors { get; } = new List<int>();
        public bool CellDefColor { get; set; }
        public bool FontDefColor { get; set; }
        /// <summary>Fore, background, pattern and 1 for a cell colour; null while no colour filter is set.</summary>
        public int[] Filtered { get; private set; }

        public bool HasCellDefColor() { return CellDefColor; }
        public bool HasFontDefColor() { return FontDefColor; }
        public int GetCellColorListCount() { return CellColors.Count; }
        public int GetFontColorListCount() { return FontColors.Count; }

        public void GetCellColor(int index, ref int foreColor, ref int bgColor, ref int pattern)
        {
            foreColor = CellColors[index][0];
            bgColor = CellColors[index][1];
            pattern = CellColors[index][2];
        }

        public void GetFontColor(int index, ref int color)
        {
            color = FontColors[index];
        }

        public bool GetFilteredColor(ref int foreColor, ref int bgColor, ref int pattern, ref int isCell)
        {
            if (Filtered == null)
                return false;
            foreColor = Filtered[0];
            bgColor = Filtered[1];
            pattern = Filtered[2];
            isCell = Filtered[3];
            return true;
        }

        public void FilterColor(int foreColor, int bgColor, int pattern, bool isCellColor)
        {
            Filtered = new[] { foreColor, bgColor, pattern, isCellColor ? 1 : 0 };
        }
    }
}

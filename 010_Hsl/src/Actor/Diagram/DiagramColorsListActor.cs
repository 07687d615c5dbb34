/*
 * Selectable list actor serving six color lists. The control id of the list picks a group index,
 * and the group index and item index are then packed together into a 12289 parameter set.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Diagram
{
    internal class DiagramColorsListActor : HslSelectEditableActor
    {
        /// <summary>
        /// IDC_DiagramColorsList0 through IDC_DiagramColorsList5 map onto groups 0 through 5, and
        /// any other id yields -1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if ("IDC_DiagramColorsList0" == id)
            {
                return 0;
            }
            else if ("IDC_DiagramColorsList1" == id)
            {
                return 1;
            }
            else if ("IDC_DiagramColorsList2" == id)
            {
                return 2;
            }
            else if ("IDC_DiagramColorsList3" == id)
            {
                return 3;
            }
            else if ("IDC_DiagramColorsList4" == id)
            {
                return 4;
            }
            else if ("IDC_DiagramColorsList5" == id)
            {
                return 5;
            }

            return -1;
        }

        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            // An index of -1 on either side means no set is built. For example, list 3 with item 5
            // gives 28672 = 3 and 28673 = 5.
            if (groupIndex == -1 || itemIndex == -1)
                return null;

            HncParameterSet set = new HncParameterSet(12289);

            set.SetUInt(28672, 8, (uint)groupIndex);
            set.SetUInt(28673, 8, (uint)itemIndex);

            return set;
        }
    }
}

/*
 * Selectable list actor that puts the chosen item index into item 28673 of a new 12289 parameter
 * set. It returns null for index -1.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Diagram
{
    internal class DiagramLayoutListActor : HslSelectEditableActor
    {
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (itemIndex == -1)
                return null;

            HncParameterSet set = new HncParameterSet(12289);
            set.SetUInt(28673, 8, (uint)itemIndex);

            return set;
        }
    }
}

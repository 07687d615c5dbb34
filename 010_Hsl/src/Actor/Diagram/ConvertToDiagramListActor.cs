/*
 * Selectable list actor that builds a 12289 parameter set holding the chosen item index in item
 * 28673. It returns null when the index is -1.
 */
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Diagram
{
    internal class ConvertToDiagramListActor : HslSelectEditableActor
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

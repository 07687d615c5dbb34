
/*
 * Opens the object property workspace on the cell margins tab, in zone "IDC_TextBox", with no
 * detail tab selected.
 */
using Hsl.Define;
namespace Hsl.Actor.Table
{
    class CellMarginsOptionWorkspaceActor : Shape.ObjectPropertyWorkspaceBaseActor
    {
        public CellMarginsOptionWorkspaceActor()
        {
            TabIndex = (int)HslDef.HslObjectPropertyTableItem.IDC_CellMargins;
            ZoneId = "IDC_TextBox";
            DetailTabId = "";
            DetailTabIndex = -1;
        }
    }
}

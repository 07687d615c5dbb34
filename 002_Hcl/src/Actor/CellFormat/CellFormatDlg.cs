/*
 * Four dialog actors with no members of their own, so each behaves exactly as
 * ShowCellFormatDlgActor and differs from it only in type name.
 */
using HclDlgApp = Hcl.HclDlgApp;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using HclEngineWrapper100;
using Hnc.Office.Controls;
using System.Windows;

namespace Hcl.Actor.CellFormat
{
    internal class CellFormatActor : ShowCellFormatDlgActor
    {
    }

    internal class ConditionFormatDXFFormatDlgActor : ShowCellFormatDlgActor
    {
    }

    internal class ShowShapeFontParaDlgActor : ShowCellFormatDlgActor
    {
    }

    internal class HeaderFooterFontSetupDlgActor : ShowCellFormatDlgActor
    {
    }
}

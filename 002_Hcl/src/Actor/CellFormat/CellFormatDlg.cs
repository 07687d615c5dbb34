using Talretec.Controls.Svg;
using Hcl.Dialog.Controls;
using HclDlgApp = Hcl.Dialog.DlgApplication;
using TalretecParameterSetModule;
using Talretec.Office.Dlg;
using HclEngineWrapper100;
using Talretec.Office.Controls;
using Talretec.Maths.Model;
using System.Windows;

namespace Hcl.Actor.CellFormat
{
    /// <summary>
    /// The four font dialog actors add nothing to the shared cell format dialog actor, so all of
    /// their behaviour comes from that base class.
    /// </summary>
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

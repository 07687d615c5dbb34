/*
 * Adds nothing to ShowCellFormatDlgActor; the base class supplies all of its behaviour.
 */
namespace Hcl.Actor.Shape
{
    class CharParaShapeDlgActor : Hcl.Actor.CellFormat.ShowCellFormatDlgActor
    {
    }
}

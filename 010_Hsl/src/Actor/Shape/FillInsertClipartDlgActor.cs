/*
 * Reuses the insert-clipart dialog actor unchanged for shape fills.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class FillInsertClipartDlgActor : Insert.InsertClipartDlgActor
    {
        public FillInsertClipartDlgActor()
        {
        }
    }
}

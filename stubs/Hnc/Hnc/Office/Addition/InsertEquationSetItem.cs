// Stand-in for the vendor office add-on's InsertEquationSetItem: items of the insert-equation set.
namespace Hnc.Office.Addition
{
    public enum InsertEquationSetItem
    {
        item_equation_pathname = 1,
    }
}

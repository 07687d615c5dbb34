// Stand-in for the vendor office add-on's InsertEquationAction: the action that inserts an equation file.
namespace Hnc.Office.Addition
{
    public static class InsertEquationAction
    {
        public const int ID = 0x7600;
    }
}

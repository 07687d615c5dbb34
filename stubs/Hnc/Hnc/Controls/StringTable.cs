// Stand-in for the vendor Hnc.Controls.StringTable: ids exchanged with the engine as ints.
namespace Hnc.Controls
{
    public static class StringTable
    {
        public const int UserCatalogWorkspace = 1;
    }
}

// Stand-in for the vendor parameter-set module's SetIds (ids of parameter sets).
namespace HncParameterSetModule
{
    public enum SetIds
    {
        SI_INSERT_CHAR = 1001,
        SI_CELL_WIDTH = 1002,
        SI_SECTION_GENERAL = 1003,
        SI_WORD2_LIST_PAGEDEF = 1004,
    }
}

// Stand-in for the vendor office framework's CategoryType (kind of a font list category).
namespace Hnc.Office.Controls
{
    public enum CategoryType
    {
        ORIGINAL,
        TREND,
        THEME,
        USER,
    }
}

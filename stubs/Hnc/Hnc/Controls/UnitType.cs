// Stand-in for the vendor framework's UnitType (the measuring unit shown in dialogs; the values come from the options list).
namespace Hnc.Controls
{
    public enum UnitType
    {
        INCH,
        MM,
        PT,
        Percent,
        Second,
    }
}

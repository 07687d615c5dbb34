// Stand-in for the vendor framework's DicCtrlViewStyle (which parts of a dictionary entry the view shows, as bits).
using System;

namespace Hnc.Office.Controls.Widgets
{
    [Flags]
    public enum DicCtrlViewStyle
    {
        NONE = 0,
        WORD = 0x1,
        TYPE = 0x2,
        IDIOM = 0x4,
        EXAMPLE = 0x8,
        DERIVATIVE = 0x10,
        REFERENCE = 0x20,
    }
}

// Stand-in for the vendor framework's Unit.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class Unit
    {
        public static Unit Create(int unitsPerInch) { return new Unit { UnitsPerInch = unitsPerInch }; }
        public int UnitsPerInch { get; private set; }
        public object Dpi { get; set; }
    }
}

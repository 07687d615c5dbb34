// Stand-in for the vendor framework's Unit.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Util
{
    public class Unit
    {
        public static Unit Create(int unitsPerInch) { return new Unit { UnitsPerInch = unitsPerInch }; }
        public int UnitsPerInch { get; private set; }
        // Logical units per inch, which the converters take as their dpi.
        public int Dpi { get { return UnitsPerInch; } }
    }
}

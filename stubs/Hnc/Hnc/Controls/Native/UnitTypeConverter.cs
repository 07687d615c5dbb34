// Stand-in for the vendor framework's UnitTypeConverter: converts a spin's logical value (baseUnit units per inch) to and from the text of its display unit.
using System;
using System.Globalization;

namespace Hnc.Controls.Native
{
    public static class UnitTypeConverter
    {
        // Display units per inch; percent and seconds are shown as the value times the ratio.
        private static double PerInch(UnitType unit)
        {
            switch (unit)
            {
                case UnitType.INCH: return 1.0;
                case UnitType.MM: return 25.4;
                case UnitType.PT: return 72.0;
                default: return 0;
            }
        }

        public static double ToDisplay(double logical, UnitType unit, double baseUnit, double ratio)
        {
            double perInch = PerInch(unit);
            return perInch == 0 || baseUnit == 0 ? logical * ratio : logical / baseUnit * perInch * ratio;
        }

        public static double ToLogical(double display, UnitType unit, double baseUnit, double ratio)
        {
            double perInch = PerInch(unit);
            if (ratio == 0)
                ratio = 1;
            return perInch == 0 || baseUnit == 0 ? display / ratio : display / ratio / perInch * baseUnit;
        }

        public static string ValueToString(double logical, UnitType unit, double baseUnit, int precision, double ratio, IFormatProvider format)
        {
            return Math.Round(ToDisplay(logical, unit, baseUnit, ratio), Math.Max(0, precision)).ToString(format ?? CultureInfo.CurrentCulture);
        }

        public static double StringToValue(string text, UnitType unit, double baseUnit, double ratio, int precision)
        {
            double display = double.Parse(text, CultureInfo.CurrentCulture);
            double logical = ToLogical(display, unit, baseUnit, ratio);
            return precision < 0 ? logical : Math.Round(logical, precision);
        }
    }
}

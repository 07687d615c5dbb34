using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Hcl.Actor.CellFormat
{
    /// <summary>
    /// Actor of the cell format dialog and its variants (font, border, conditional format, shape
    /// font, header/footer font): hands the dialog the value format of the selection.
    /// </summary>
    public class ShowCellFormatDlgActor : HclDlgActor
    {
        private bool disposed;

        protected override bool OnInit(HclCommand command)
        {
            bool ret = base.OnInit(command);
            if (Dlg is Hcl.Dialog.ShowCellFormatDlg)
                ((Hcl.Dialog.ShowCellFormatDlg)Dlg).GetCellFormatValue += GetCellFormatValue;
            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing && Dlg is Hcl.Dialog.ShowCellFormatDlg)
                ((Hcl.Dialog.ShowCellFormatDlg)Dlg).GetCellFormatValue -= GetCellFormatValue;
            base.Dispose(disposing);
            disposed = true;
        }

        private CellFormatValue GetCellFormatValue()
        {
            return new CellFormatValue();
        }

        /// <summary>
        /// The value format of the cells: the format string and the choices the value page builds
        /// it from (category, decimals, separator, currency, minus style, locale formats).
        /// </summary>
        public class CellFormatValue
        {
            /// <summary>
            /// The locales the page offers, by LCID.
            /// </summary>
            private static readonly int[] locales = { 1042, 1033, 2052, 1041, 1031, 1036, 3082, 1049, 1046, 1043, 1025, 1065 };
            private static readonly string[] minusFormats = { "-{0}", "{0};[Red]{0}", "{0};({0})", "{0};[Red]({0})" };
            private readonly Dictionary<int, string> userFormats = new Dictionary<int, string>();

            public CellFormatValue()
            {
                int lcid = CultureInfo.CurrentCulture.LCID;
                RegLocaldID = locales.Contains(lcid) ? lcid : 1033;
                SelectedLocaleIndex = Array.IndexOf(locales, RegLocaldID);
                CountryMap = new Dictionary<int, int>();
                CategoryIndex = -1;
                FractionPoint = 2;
                SampleValue = 1234.5678;
            }

            public string Format { get; set; }
            public bool Changed { get; set; }
            public bool IgnoreDonCare { get; set; }
            public int CategoryIndex { get; set; }
            public int FormatIndex { get; set; }
            public int SymbolIndex { get; set; }
            public int FractionPoint { get; set; }
            public bool Has1000UnitComma { get; set; }
            public int MinusIndex { get; set; }
            public int RegLocaldID { get; private set; }
            public int SelectedLocaleIndex { get; set; }
            public Dictionary<int, int> CountryMap { get; private set; }

            /// <summary>
            /// The value the preview shows.
            /// </summary>
            public double SampleValue { get; set; }

            /// <summary>
            /// Reads the page's choices back from a format string: the category (1 number, 2
            /// currency, 6 percent, 8 exponent, 9 text, 11 user defined), decimals, separator and
            /// minus style.
            /// </summary>
            public void GetParserValueFormat(string format)
            {
                if (string.IsNullOrEmpty(format))
                {
                    CategoryIndex = -1;
                    return;
                }
                string first = format.Split(';')[0];
                int point = first.IndexOf('.');
                FractionPoint = point < 0 ? 0 : first.Skip(point + 1).TakeWhile(c => c == '0').Count();
                Has1000UnitComma = first.Contains(",");
                MinusIndex = format.Contains("[Red](") ? 3 : format.Contains(";(") ? 2 : format.Contains("[Red]") ? 1 : 0;
                int symbol = Enumerable.Range(0, GetCurrencyCount()).FirstOrDefault(i => first.Contains(GetCurrencySymbol(i)));
                SymbolIndex = first.Contains(GetCurrencySymbol(symbol)) ? symbol : 0;
                CategoryIndex = format == "@" ? 9 : first.Contains("E+") ? 8 : first.EndsWith("%") ? 6
                    : first.Contains(GetCurrencySymbol(SymbolIndex)) ? 2 : first.Trim('#', ',', '0', '.').Length == 0 ? 1 : 11;
            }

            public string GetGeneralFormatString()
            {
                return "General";
            }

            public string GetNumberFormatString(int minusIndex, int fractionPoint, bool hasComma)
            {
                return Minus(minusIndex, (hasComma ? "#,##0" : "0") + Decimals(fractionPoint));
            }

            public int GetCurrencyCount()
            {
                return locales.Length;
            }

            public string GetCurrencySymbol(int index)
            {
                return CultureInfo.GetCultureInfo(locales[Math.Max(index, 0)]).NumberFormat.CurrencySymbol;
            }

            public string GetCurrencyDescription(int index)
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(locales[index]);
                return GetCurrencySymbol(index) + " " + culture.DisplayName;
            }

            public bool GetCurrencyIsFront(int index)
            {
                int pattern = CultureInfo.GetCultureInfo(locales[Math.Max(index, 0)]).NumberFormat.CurrencyPositivePattern;
                return pattern == 0 || pattern == 2;
            }

            /// <summary>
            /// The minus style the locale writes negative amounts in (0 sign, 2 parentheses).
            /// </summary>
            public int GetCurrencyMinusPos(int index)
            {
                return CultureInfo.GetCultureInfo(locales[Math.Max(index, 0)]).NumberFormat.CurrencyNegativePattern == 0 ? 2 : 0;
            }

            public string GetCurrencyFormatString(int minusIndex, int symbolIndex, int reserved, int fractionPoint)
            {
                string number = "#,##0" + Decimals(fractionPoint);
                string symbol = "\"" + GetCurrencySymbol(symbolIndex) + "\"";
                return Minus(minusIndex, GetCurrencyIsFront(symbolIndex) ? symbol + number : number + symbol);
            }

            public string GetAccountFormatString(int symbolIndex, int reserved, int fractionPoint)
            {
                string number = "#,##0" + Decimals(fractionPoint);
                string symbol = "\"" + GetCurrencySymbol(symbolIndex) + "\"";
                return GetCurrencyIsFront(symbolIndex) ? symbol + " " + number : number + " " + symbol;
            }

            public string GetPercentFormatString(int fractionPoint)
            {
                return "0" + Decimals(fractionPoint) + "%";
            }

            public string GetExponentFormatString(int fractionPoint)
            {
                return "0" + Decimals(fractionPoint) + "E+00";
            }

            public string GetFractionFormatString(int index)
            {
                return "# " + new string('?', Math.Max(index, 0) + 1) + "/" + new string('?', Math.Max(index, 0) + 1);
            }

            public int GetLocaleCount()
            {
                return locales.Length;
            }

            public void GetLocaleItem(int index, ref string name, ref int localeId)
            {
                localeId = locales[index];
                name = CultureInfo.GetCultureInfo(localeId).DisplayName;
            }

            public void InitLocaleFormatList(int index)
            {
                SelectedLocaleIndex = index;
            }

            public int GetLocaleDateFormatCount(int localeId)
            {
                return DatePatterns(localeId).Length;
            }

            public string GetLocaleDateFormatItem(int localeId, int index)
            {
                return DatePatterns(localeId)[index];
            }

            public string GetDateFormatString(int localeId, int index)
            {
                string[] patterns = DatePatterns(localeId);
                return patterns[Math.Min(Math.Max(index, 0), patterns.Length - 1)];
            }

            public int GetLocaleTimeFormatCount(int localeId)
            {
                return TimePatterns(localeId).Length;
            }

            public string GetLocaleTimeFormatItem(int localeId, int index)
            {
                return TimePatterns(localeId)[index];
            }

            public string GetTimeFormatString(int localeId, int index)
            {
                string[] patterns = TimePatterns(localeId);
                return patterns[Math.Min(Math.Max(index, 0), patterns.Length - 1)];
            }

            /// <summary>
            /// The preview of the sample value in format; the format itself when it cannot be applied.
            /// </summary>
            public string GetValueFormatedText(string format)
            {
                return GetValueFormatedText(SampleValue, format, false);
            }

            public string GetValueFormatedText(double value, string format, bool isDateTime)
            {
                try
                {
                    if (isDateTime)
                        return DateTime.FromOADate(value).ToString(format, CultureInfo.GetCultureInfo(RegLocaldID));
                    if (string.IsNullOrEmpty(format) || format == "General" || format == "@")
                        return value.ToString(CultureInfo.GetCultureInfo(RegLocaldID));
                    return value.ToString(format.Replace("[Red]", ""), CultureInfo.GetCultureInfo(RegLocaldID));
                }
                catch (FormatException)
                {
                    return format;
                }
            }

            public bool IsValidValueFormat(string format)
            {
                try
                {
                    SampleValue.ToString(format.Replace("[Red]", ""), CultureInfo.InvariantCulture);
                    return format.Count(c => c == '"') % 2 == 0;
                }
                catch (FormatException)
                {
                    return false;
                }
            }

            /// <summary>
            /// The user's formats of the document by parser type.
            /// </summary>
            public IEnumerable<KeyValuePair<int, string>> GetValueFormats()
            {
                return userFormats;
            }

            public void AddValueFormat(int parserType, string format)
            {
                userFormats[parserType] = format;
            }

            public void DeleteValueFormat(int parserType)
            {
                userFormats.Remove(parserType);
            }

            private static string Decimals(int fractionPoint)
            {
                return fractionPoint > 0 ? "." + new string('0', fractionPoint) : "";
            }

            private static string Minus(int minusIndex, string number)
            {
                return string.Format(minusFormats[Math.Min(Math.Max(minusIndex, 0), minusFormats.Length - 1)], number);
            }

            private static string[] DatePatterns(int localeId)
            {
                DateTimeFormatInfo info = CultureInfo.GetCultureInfo(localeId).DateTimeFormat;
                return info.GetAllDateTimePatterns('d').Concat(info.GetAllDateTimePatterns('D')).Distinct().ToArray();
            }

            private static string[] TimePatterns(int localeId)
            {
                DateTimeFormatInfo info = CultureInfo.GetCultureInfo(localeId).DateTimeFormat;
                return info.GetAllDateTimePatterns('t').Concat(info.GetAllDateTimePatterns('T')).Distinct().ToArray();
            }
        }

        public class CellFormatAlignment
        {
        }

        public class CellFormatCharShape
        {
        }

        public class CellFormatCharShapeExt
        {
        }

        public class CellFormatBorder
        {
        }

        public class CellFormatPattern
        {
        }

        public class CellFormatProtect
        {
        }
    }
}

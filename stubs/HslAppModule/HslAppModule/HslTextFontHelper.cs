// Stand-in for the native engine module's HslTextFontHelper.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public class HslTextFontHelper
    {
        // The stand-in engine knows no fonts beyond what it is given; lists come back empty.
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> GetEastAsianFonts() { return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>(); }
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> GetLatinFonts() { return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>(); }
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> GetComplexFonts() { return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>(); }
        public System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>> GetSystemFontTypeFaces(string currentFontName = null) { return new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<string, bool>>(); }
        public string[] GetDocumentFontTypeFaces() { return new string[0]; }
        public int[] GetDefaultFontSizes() { return new int[0]; }
        public int GetFontImageIndex(string fontName, bool isSafe) { return 0; }
        public bool IsSafeFont(string fontName) { return true; }
        public bool IsFontSchemeTypeface(string typeface) { return typeface != null && typeface.StartsWith("+"); }
        public string GetFontSchemeTypeface(string typeface, string fontScheme, bool isLatin) { return typeface; }

        public string GetFaceName(int p0) { return default(string); }
        // The stand-in engine registers no language fonts; two fonts compare by name only.
        public int GetRegisterLanguageFontTypeface(string typeface) { return 0; }
        public bool CompareCharSet(string oldFontName, string newFontName) { return string.Equals(oldFontName, newFontName, System.StringComparison.OrdinalIgnoreCase); }
    }
}

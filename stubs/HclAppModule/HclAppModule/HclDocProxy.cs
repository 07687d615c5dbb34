// Stand-in for the native HclAppModule's HclDocProxy: one open workbook as the dialogs see it; keeps what they set.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using HncParameterSetModule;

namespace HclAppModule
{
    public class HclDocProxy
    {
        private static readonly Regex rangeRegex = new Regex(@"^=?(('[^']+'|[A-Za-z_][\w.]*)!)?\$?[A-Za-z]{1,3}\$?\d+(:\$?[A-Za-z]{1,3}\$?\d+)?$");
        private readonly Dictionary<string, bool> macros = new Dictionary<string, bool>();   // name -> is VBA
        private readonly Dictionary<long, string> cells = new Dictionary<long, string>();
        private bool sheetProtected;
        private bool bookProtected;
        private int macroSecurityLevel;
        private int undoDepth;

        public string Selection { get; set; } = "A1";
        public bool Modified { get; private set; }
        public List<string> SheetNames { get; } = new List<string> { "Sheet1" };
        public ushort SheetPassword { get; set; }
        public ushort BookPassword { get; set; }
        public int ScriptType { get; set; }
        public CHclPivotMgrProxy PivotManager { get; set; } = new CHclPivotMgrProxy();

        public void SetCellText(int row, int col, string text)
        {
            cells[((long)row << 32) | (uint)col] = text;
        }

        public string GetFormattedText(int row, int col, bool calcIfFormula)
        {
            string text;
            return cells.TryGetValue(((long)row << 32) | (uint)col, out text) ? text : string.Empty;
        }

        public bool CanValueTextToNumber(int row, int col)
        {
            double value;
            string text;
            return cells.TryGetValue(((long)row << 32) | (uint)col, out text) && double.TryParse(text, out value);
        }

        public void SetSelection(int r1, int c1, int r2, int c2, int activeR, int activeC)
        {
            Selection = ToA1(r1, c1) + ":" + ToA1(r2, c2);
        }

        public void InvalidateRange(int r1, int c1, int r2, int c2)
        {
        }

        public string GetSelection(bool absolute)
        {
            return Selection;
        }

        public bool IsValidRanges(string ranges, bool allowSheet, bool allowMulti, bool allowName, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(ranges))
                return allowEmpty;
            return ranges.Split(',').All(r => rangeRegex.IsMatch(r.Trim()));
        }

        public bool CheckRangesString(ref string ranges)
        {
            ranges = ranges.Replace(" ", "").ToUpperInvariant();
            return IsValidRanges(ranges, true, true, false, false);
        }

        public bool IsEqualRange(string range1, string range2)
        {
            return string.Equals((range1 ?? "").Replace("$", ""), (range2 ?? "").Replace("$", ""), StringComparison.OrdinalIgnoreCase);
        }

        public bool CheckMultiRow(string range)
        {
            Match m = Regex.Match(range ?? "", @"(\d+)\D+(\d+)$");
            return m.Success && m.Groups[1].Value != m.Groups[2].Value;
        }

        public bool IsValidChartFormula(string formula, bool isRanges)
        {
            return !isRanges || IsValidRanges(formula, true, true, false, false);
        }

        public bool GetFormulaResult(ref string result, string formula, string activeCell, bool getArrayStr, bool local)
        {
            if (!IsValidRanges(formula, true, true, false, false))
                return false;
            result = formula.TrimStart('=');
            return true;
        }

        public bool ExistSheetByName(string name)
        {
            return SheetNames.Contains(name);
        }

        public bool GetName(int index, HncParameterSet set, bool local)
        {
            return false;
        }

        public int FindName(string name, uint sheet)
        {
            return -1;
        }

        public int GetCurrentSaveFilterIndex(int[] formatList)
        {
            return 1;
        }

        /// <summary>The functions inserted with the insert-function dialog, as their sets.</summary>
        public List<HncParameterSet> InsertedFunctions { get; } = new List<HncParameterSet>();

        public void InsertFunction(HncParameterSet set)
        {
            InsertedFunctions.Add(set);
        }

        public IntPtr GetCellPatternPreviewHBitmap(int foreColor, int backColor, int pattern, int width, int height, bool isCell)
        {
            return IntPtr.Zero;
        }

        public IntPtr GetFontPreviewImage(HncParameterSet set, double width, double height, int lineShape, uint lineColor)
        {
            return IntPtr.Zero;
        }

        public void BeginUndoRecording(int actionId)
        {
            undoDepth++;
        }

        public void EndUndoRecording(bool commit)
        {
            undoDepth--;
        }

        public bool SetGoalSeek(ref HncParameterSet set)
        {
            return false;
        }

        public bool OnDataAdvancedFilter(HncParameterSet set, bool run)
        {
            return set != null;
        }

        public CHclPivotMgrProxy GetPivotManager()
        {
            return PivotManager;
        }

        public void SetModifiedFlag(bool modified)
        {
            Modified = modified;
        }

        #region Protection
        /// <summary>The 16-bit legacy password hash of the spreadsheet format.</summary>
        public ushort HashPassword(string password)
        {
            int hash = 0;
            for (int i = password.Length - 1; i >= 0; i--)
            {
                hash ^= password[i] & 0x7FFF;
                hash = ((hash >> 14) & 1) | ((hash << 1) & 0x7FFF);
            }
            return (ushort)(((((hash >> 14) & 1) | ((hash << 1) & 0x7FFF)) ^ password.Length ^ 0xCE4B) & 0xFFFF);
        }

        public bool CheckPassword(string password, ushort hashcode)
        {
            return HashPassword(password) == hashcode;
        }

        /// <summary>The salted, spun hash: H(salt + password), then H(hash + iteration) spin times.</summary>
        public bool CheckPassword(string password, string saltValue, string spinCount, string hashValue, string hashAlgorithm)
        {
            int spin;
            if (string.IsNullOrEmpty(saltValue) || string.IsNullOrEmpty(hashValue) || !int.TryParse(spinCount, out spin))
                return false;
            using (HashAlgorithm algorithm = HashAlgorithm.Create((hashAlgorithm ?? "SHA-512").Replace("-", "")))
            {
                if (algorithm == null)
                    return false;
                byte[] hash = algorithm.ComputeHash(Convert.FromBase64String(saltValue).Concat(Encoding.Unicode.GetBytes(password)).ToArray());
                for (int i = 0; i < spin; i++)
                    hash = algorithm.ComputeHash(hash.Concat(BitConverter.GetBytes(i)).ToArray());
                return Convert.ToBase64String(hash) == hashValue;
            }
        }

        public bool GetEnableSheetProtection() { return sheetProtected; }
        public void SetEnableSheetProtection(bool enable) { sheetProtected = enable; }
        public bool HasSheetProtectionPassword() { return SheetPassword != 0; }
        public bool GetEnableBookProtection() { return bookProtected; }
        public void SetEnableBookProtection(bool enable) { bookProtected = enable; }
        public bool HasBookProtectionPassword() { return BookPassword != 0; }
        #endregion

        #region Macro
        public int GetScriptType() { return ScriptType; }
        public bool MacroExists(string name) { return macros.ContainsKey(name); }
        public bool IsValidMacroName(string name) { return Regex.IsMatch(name ?? "", @"^[A-Za-z_\p{L}][\w\p{L}]*$"); }

        public bool NewMacro(string name)
        {
            if (!IsValidMacroName(name) || macros.ContainsKey(name))
                return false;
            macros.Add(name, ScriptType != 4);
            return true;
        }

        public bool DeleteMacro(string name) { return macros.Remove(name); }
        public bool SendScriptEditorDeleteMacro() { return true; }
        public bool GetVBAList(List<string> names) { names.AddRange(macros.Where(m => m.Value).Select(m => m.Key)); return true; }
        public bool GetVBSList(List<string> names) { names.AddRange(macros.Where(m => !m.Value).Select(m => m.Key)); return true; }
        public string ObjectMacro { get; set; } = "";
        public void GetObjectAppointMacro(ref string name) { name = ObjectMacro; }
        public bool ExistedScriptManager() { return false; }
        public bool IsEnableScriptRecord() { return true; }
        public bool RemoveVBA() { macros.Clear(); return true; }
        public int GetMacroSecurityLevel() { return macroSecurityLevel; }
        public void SetMacroSecurityLevel(int level) { macroSecurityLevel = level; }
        #endregion

        private static string ToA1(int row, int col)
        {
            string letters = "";
            for (int c = col; c > 0; c = (c - 1) / 26)
                letters = (char)('A' + (c - 1) % 26) + letters;
            return letters + row;
        }
    }
}

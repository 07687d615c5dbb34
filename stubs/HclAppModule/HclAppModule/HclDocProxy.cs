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

        #region Names
        /// <summary>A defined name: its scope is 0 for the workbook, n for the n-th sheet.</summary>
        public class DefinedName
        {
            public string Name;
            public uint Sheet;
            public string Reference;
            public string Description;
        }

        public List<DefinedName> Names { get; } = new List<DefinedName>();

        /// <summary>Fills the name set: 16385 name, 16386 scope, 16387 other workbook (never), 16388 reference, 16389 description.</summary>
        public bool GetName(int index, HncParameterSet set, bool local)
        {
            if (index < 0 || index >= Names.Count || set == null)
                return false;
            set.SetString(16385, Names[index].Name);
            set.SetUInt(16386, 6, Names[index].Sheet);
            set.SetUInt(16387, 6, 0u);
            set.SetString(16388, Names[index].Reference);
            set.SetString(16389, Names[index].Description);
            return true;
        }

        public int FindName(string name, uint sheet)
        {
            return Names.FindIndex(n => n.Sheet == sheet && string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>0 for a usable new name, else the engine's error: 0x1F invalid, 0x8B reserved, 0x7A already defined.</summary>
        public int CheckName(string name)
        {
            if (!Regex.IsMatch(name ?? "", @"^[\p{L}_\\][\p{L}\d_.]*$") || Regex.IsMatch(name, @"^[A-Za-z]{1,3}\d+$"))
                return 0x1F;
            if (Regex.IsMatch(name, "^[RrCc]$"))
                return 0x8B;
            return Names.Any(n => string.Equals(n.Name, name, StringComparison.OrdinalIgnoreCase)) ? 0x7A : 0;
        }

        /// <summary>Defines the name in its scope, replacing one of the same name there.</summary>
        public bool DefineName(string name, uint sheet, string reference, string description)
        {
            int check = CheckName(name);
            if ((check != 0 && check != 0x7A) || string.IsNullOrEmpty(reference))
                return false;
            int index = FindName(name, sheet);
            DefinedName definedName = new DefinedName { Name = name, Sheet = sheet, Reference = reference, Description = description };
            if (index == -1)
                Names.Add(definedName);
            else
                Names[index] = definedName;
            Modified = true;
            return true;
        }
        #endregion

        public int GetCurrentSaveFilterIndex(int[] formatList)
        {
            return 1;
        }

        /// <summary>The functions inserted with the insert-function dialog, as their sets.</summary>
        public List<HncParameterSet> InsertedFunctions { get; } = new List<HncParameterSet>();

        public void InsertFunction(HncParameterSet set)
        {
            InsertedFunctions.Add(set);
            EditText = null;
        }

        /// <summary>The names of the functions inserted, the latest first.</summary>
        public List<string> GetRecentFunctions()
        {
            return InsertedFunctions.Select(set => set.GetString(16386)).Reverse().Distinct().ToList();
        }

        /// <summary>The text of the cell being edited (null when no cell is edited).</summary>
        public string EditText { get; private set; }

        public void SetEditText(string text, int selStart, int selEnd)
        {
            EditText = text;
        }

        public void EndEdit(bool commit)
        {
            if (!commit)
                EditText = null;
        }

        /// <summary>The function of the formula being edited: its name (16386), arguments (16387) and formula (16389).</summary>
        public void GetFuncParamsInfo(HncParameterSet set)
        {
            Match m = Regex.Match(EditText ?? "", @"^=\s*([A-Za-z][\w.]*)\((.*)\)\s*$");
            if (!m.Success)
                return;
            set.SetString(16386, m.Groups[1].Value);
            set.SetString(16389, m.Groups[1].Value + "(" + m.Groups[2].Value + ")");
            HncParameterArray args = new HncParameterArray(0);
            foreach (string arg in m.Groups[2].Value.Split(','))
                args.SetString(args.GetCount(), arg.Trim());
            set.SetItemArray(16387, args);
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

        /// <summary>The data range of the chart (null until one is given) and whether its series run by columns (1) or rows.</summary>
        public string ChartDataRange { get; set; }
        public int ChartRangeDirection { get; set; }

        /// <summary>The ranges users may edit in a protected sheet (sets of name 16387, ranges 16388, password hash 16389).</summary>
        public HncParameterArray AllowEditRanges { get; set; }

        /// <summary>The kind of the form control selected (item 16555 of its properties), -1 while none is.</summary>
        internal int SelectedFormControl { get; set; } = -1;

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

        /// <summary>The bounds (1-based rows and columns) of a range in A1 form ("$A$1:$C$3", or one cell); false when it names no cell.</summary>
        public static bool ParseRange(string range, out int r1, out int c1, out int r2, out int c2)
        {
            Match m = Regex.Match(range.Replace("$", ""), @"([A-Za-z]+)(\d+)(:([A-Za-z]+)(\d+))?$");
            r1 = m.Success ? int.Parse(m.Groups[2].Value) : 0;
            c1 = m.Success ? ColumnNumber(m.Groups[1].Value) : 0;
            r2 = m.Groups[3].Success ? int.Parse(m.Groups[5].Value) : r1;
            c2 = m.Groups[3].Success ? ColumnNumber(m.Groups[4].Value) : c1;
            return m.Success;
        }

        public static string ColumnName(int col)
        {
            string letters = "";
            for (int c = col; c > 0; c = (c - 1) / 26)
                letters = (char)('A' + (c - 1) % 26) + letters;
            return letters;
        }

        public static int ColumnNumber(string letters)
        {
            return letters.ToUpperInvariant().Aggregate(0, (n, ch) => n * 26 + ch - 'A' + 1);
        }

        private static string ToA1(int row, int col)
        {
            return ColumnName(col) + row;
        }
    }
}

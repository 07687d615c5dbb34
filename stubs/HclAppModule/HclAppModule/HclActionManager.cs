// Stand-in for the native HclAppModule's HclActionManager: takes the actions the dialogs send to the engine and keeps
// them; the defaults of an action come from what the document holds (selection, sheets, names, protection, the form
// control inserted) and from the options the engine was last given.
using System.Collections.Generic;
using System.Linq;
using HclEngineWrapper100;
using Hnc.Maths.InterOp;
using HncParameterSetModule;

namespace HclAppModule
{
    public class HclActionManager
    {
        // The engine's ids of the actions whose defaults come from the document (the module's AID values).
        private const int HCLAID_INSERT_FUNCTION = 53777;
        private const int HCLAID_INSERT_NAME_DEFINE = 53779;
        private const int HCLAID_APPLY_NAME_DEFINE = 53784;
        private const int HCLAID_TOOL_PROTECT_SHEET_ON = 54018;
        private const int HCLAID_TOOL_PROTECT_SHEET_OFF = 54019;
        private const int HCLAID_TOOL_PROTECT_WORK_BOOK_ON = 54021;
        private const int HCLAID_TOOL_PROTECT_WORK_BOOK_OFF = 54022;
        private const int HCLAID_TOOL_ALLOW_EDIT_RANGES = 54024;
        private const int HCLAID_TOOL_OPTION = 54108;
        private const int HCLAID_TOOL_OPTION_USERDEFINED = 54110;
        private const int HCLAID_TOOL_OPTION_USERDEFINE_GET_LIST = 54111;
        private const int HCLAID_DATA_SORT = 54160;
        private const int HCLAID_DATA_FILTER_CUSTOM = 54182;
        private const int HSLAID_CHANGE_DATA_CHART = 33542;
        private const int HCLAID_DATA_PIVOT_TABLE_CHART_REPORT = 54208;
        private const int HCLAID_WIDGET_PROPERTY = 33781;
        private const int HCLAID_FORM_PUSHBUTTON = 54960;
        private const int HCLAID_FORM_GROUPBOX = 54968;

        // The kinds of the form controls the engine inserts (push button, check box, combo, option, list, scroll bar, spin,
        // label, group box: the actions HCLAID_FORM_PUSHBUTTON..HCLAID_FORM_GROUPBOX) as item 16555 gives them.
        private static readonly int[] formControlKinds = { 6, 0, 4, 1, 5, 3, 2, 7, 8 };

        private static readonly HclActionManager instance = new HclActionManager();

        public static HclActionManager GetInstance()
        {
            return instance;
        }

        /// <summary>Action ids sent with ExecuteAction, in order.</summary>
        public List<int> ExecutedActions { get; } = new List<int>();

        /// <summary>The options subsets (1173..1180) last executed; the custom lists start with the built-in ones.</summary>
        private readonly Dictionary<int, HncParameterSet> options = new Dictionary<int, HncParameterSet>();

        private HclActionManager()
        {
            HncParameterSet custom = new HncParameterSet(1174);
            HncParameterArray lists = new HncParameterArray(0);
            foreach (string list in new[] { "Sun,Mon,Tue,Wed,Thu,Fri,Sat", "Sunday,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday",
                "Jan,Feb,Mar,Apr,May,Jun,Jul,Aug,Sep,Oct,Nov,Dec", "January,February,March,April,May,June,July,August,September,October,November,December" })
                lists.SetString(lists.GetCount(), list);
            custom.SetItemArray(16385, lists);
            custom.SetInt(16386, 5, lists.GetCount());
            options[1174] = custom;
        }

        public bool HasParam(int actionId)
        {
            return true;
        }

        public object ExecuteAction(HclMarker marker, int actionId, HncParameterSet set)
        {
            ExecutedActions.Add(actionId);
            if ((actionId == (int)IActionID.ICA_ChangeDataRange || actionId == (int)IActionID.ICA_ChangeRange) && marker != null && set != null)
            {
                // The chart's data range and series direction, as the chart data dialog last gave them.
                if (set.ItemExist((int)ICHART_PARA.ICPID_SourceDataRange))
                    marker.GetDocProxy().ChartDataRange = set.GetString((int)ICHART_PARA.ICPID_SourceDataRange);
                marker.GetDocProxy().ChartRangeDirection = set.GetInt((int)ICHART_PARA.ICPID_RangeDirection);
            }
            // The form control inserted is the one selected.
            if (actionId >= HCLAID_FORM_PUSHBUTTON && actionId <= HCLAID_FORM_GROUPBOX && marker != null)
                marker.GetDocProxy().SelectedFormControl = formControlKinds[actionId - HCLAID_FORM_PUSHBUTTON];
            if (actionId == HCLAID_TOOL_ALLOW_EDIT_RANGES && marker != null && set != null && set.ItemExist(16386))
                marker.GetDocProxy().AllowEditRanges = set.GetItemArray(16386);
            if (actionId == HCLAID_TOOL_OPTION && set != null)
            {
                for (int id = 1173; id <= 1180; id++)
                    if (set.GetItemSet(id) != null)
                        options[id] = set.GetItemSet(id);
            }
            return true;
        }

        public bool GetDefault(HclMarker marker, int actionId, HncParameterSet set)
        {
            if (set == null)
                return false;
            HclDocProxy doc = marker == null ? null : marker.GetDocProxy();
            switch (actionId)
            {
                case HCLAID_TOOL_OPTION:
                    if (!options.ContainsKey(1175))
                    {
                        // The standard font until one is set: the system's, at 10 pt.
                        HncParameterSet general = new HncParameterSet(1175);
                        general.SetString(16406, System.Drawing.SystemFonts.DefaultFont.FontFamily.Name);
                        general.SetUInt(16407, 8, 10u);
                        options[1175] = general;
                    }
                    for (int id = 1173; id <= 1180; id++)
                    {
                        HncParameterSet sub = new HncParameterSet(id);
                        if (options.ContainsKey(id))
                            options[id].Clone(sub);
                        set.SetItemSet(id, sub);
                    }
                    return true;
                case HCLAID_TOOL_OPTION_USERDEFINED:
                    HncParameterSet customDlg = new HncParameterSet(1174);
                    options[1174].Clone(customDlg);
                    set.SetItemSet((int)DLG_ID.DI_ID_SortByCustomDlg, customDlg);
                    return true;
            }
            if (doc == null)
                return true;

            int r1, c1, r2, c2;
            if (!HclDocProxy.ParseRange(doc.Selection, out r1, out c1, out r2, out c2))
                r1 = c1 = r2 = c2 = 1;
            switch (actionId)
            {
                case HCLAID_DATA_SORT:
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgA1Row, 5, r1);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgB1Row, 5, r2);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgA1Col, 5, c1);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgB1Col, 5, c2);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgActiveA1Row, 5, r1);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgActiveA1Col, 5, c1);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgTitleRowNumber, 4, 1);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgTitleColNumber, 4, 1);
                    // A first row (column) of text over numbers reads as titles.
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgFirstColItemFirstRow, 4, IsTitle(doc, r1, c1, 0, 1, c2 - c1) && r1 < r2 ? 1 : 0);
                    set.SetInt((int)DATA_CALPARA.ICPID_DataSortDlgFirstRowItemFirstCol, 4, IsTitle(doc, r1, c1, 1, 0, r2 - r1) && c1 < c2 ? 1 : 0);
                    HncParameterArray rows = new HncParameterArray(0), cols = new HncParameterArray(0);
                    for (int r = r1; r <= r2; r++)
                        rows.SetString(r - r1, r.ToString());
                    for (int c = c1; c <= c2; c++)
                        cols.SetString(c - c1, HclDocProxy.ColumnName(c));
                    set.SetItemArray((int)DATA_CALPARA.ICPID_DataSortDlgRowItemArray, rows);
                    set.SetItemArray((int)DATA_CALPARA.ICPID_DataSortDlgColItemArray, cols);
                    break;
                case HCLAID_TOOL_PROTECT_SHEET_ON:
                case HCLAID_TOOL_PROTECT_SHEET_OFF:
                    set.SetInt(16385, 5, doc.GetEnableSheetProtection() ? 1 : 0);
                    set.SetUInt(16386, 7, doc.SheetPassword);
                    break;
                case HCLAID_TOOL_PROTECT_WORK_BOOK_ON:
                case HCLAID_TOOL_PROTECT_WORK_BOOK_OFF:
                    set.SetInt(16385, 5, doc.GetEnableBookProtection() ? 1 : 0);
                    set.SetUInt(16386, 7, doc.BookPassword);
                    break;
                case HSLAID_CHANGE_DATA_CHART:
                case (int)IActionID.ICA_ChangeDataRange:
                    set.SetString((int)ICHART_PARA.ICPID_SourceDataRange, doc.ChartDataRange ?? doc.SheetNames[0] + "!" + doc.GetSelection(true));
                    set.SetInt((int)ICHART_PARA.ICPID_RangeDirection, 5, doc.ChartRangeDirection);
                    break;
                case HCLAID_TOOL_ALLOW_EDIT_RANGES:
                    // The ranges given last, each a set of its name, ranges and password hash.
                    if (doc.AllowEditRanges != null)
                        set.SetItemArray(16386, doc.AllowEditRanges);
                    break;
                case HCLAID_INSERT_NAME_DEFINE:
                    // A new name (items 0, 1) referring to the selection, with the sheets as its scopes (7).
                    set.SetInt(0, 5, 1);
                    set.SetInt(1, 5, 1);
                    set.SetString(6, "=" + doc.SheetNames[0] + "!" + doc.GetSelection(true));
                    set.SetItemArray(7, ToArray(doc.SheetNames));
                    break;
                case HCLAID_APPLY_NAME_DEFINE:
                    // The names (6) and the document's index of each (7).
                    set.SetItemArray(6, ToArray(doc.Names.Select(n => n.Name)));
                    HncParameterArray indexes = new HncParameterArray(0);
                    for (int i = 0; i < doc.Names.Count; i++)
                        indexes.SetInt(i, 5, i);
                    set.SetItemArray(7, indexes);
                    break;
                case HCLAID_DATA_PIVOT_TABLE_CHART_REPORT:
                    set.SetInt((int)ICAL_PARA.ICPID_PivotTableType_InputRange, 5, 0);
                    set.SetString((int)ICAL_PARA.ICPID_PivotTableRange_Input, doc.SheetNames[0] + "!" + doc.GetSelection(true));
                    break;
                case HCLAID_DATA_FILTER_CUSTOM:
                    // The field of the active column (its title in the first row) and the values below the title.
                    set.SetString(16385, doc.GetFormattedText(r1, c1, true).Length > 0 ? doc.GetFormattedText(r1, c1, true) : HclDocProxy.ColumnName(c1));
                    set.SetInt(16386, 5, 0);
                    set.SetInt(16388, 5, -1);
                    set.SetInt(16390, 5, 0);
                    set.SetItemArray(16391, ToArray(new[] { "equals", "does not equal", "is greater than", "is greater than or equal to", "is less than",
                        "is less than or equal to", "begins with", "does not begin with", "ends with", "does not end with", "contains", "does not contain" }));
                    set.SetItemArray(16392, ToArray(Enumerable.Range(r1 + 1, System.Math.Max(0, r2 - r1)).Select(r => doc.GetFormattedText(r, c1, true)).Where(t => t.Length > 0).Distinct()));
                    break;
                case HCLAID_WIDGET_PROPERTY:
                    // The kind of the form control selected.
                    if (doc.SelectedFormControl >= 0)
                        set.SetInt(16555, 5, doc.SelectedFormControl);
                    break;
                case HCLAID_INSERT_FUNCTION:
                    // The cell text in front of the function being inserted.
                    set.SetString(16390, "=");
                    break;
                case HCLAID_TOOL_OPTION_USERDEFINE_GET_LIST:
                    // The texts of the cells of the range in item 0x4001, row by row.
                    int ra, ca, rb, cb;
                    if (!HclDocProxy.ParseRange(set.GetString(0x4001), out ra, out ca, out rb, out cb))
                        return false;
                    HncParameterArray items = new HncParameterArray(0);
                    for (int r = ra; r <= rb; r++)
                        for (int c = ca; c <= cb; c++)
                            if (doc.GetFormattedText(r, c, true).Length > 0)
                                items.SetString(items.GetCount(), doc.GetFormattedText(r, c, true));
                    set.SetItemArray(0x4002, items);
                    break;
            }
            return true;
        }

        private static bool IsTitle(HclDocProxy doc, int row, int col, int dRow, int dCol, int count)
        {
            for (int i = 0; i <= count; i++)
            {
                string text = doc.GetFormattedText(row + i * dRow, col + i * dCol, true);
                double number;
                if (text.Length > 0 && !double.TryParse(text, out number))
                    return true;
            }
            return false;
        }

        private static HncParameterArray ToArray(IEnumerable<string> strings)
        {
            HncParameterArray array = new HncParameterArray(0);
            foreach (string s in strings)
                array.SetString(array.GetCount(), s);
            return array;
        }
    }
}

using System.Collections.Generic;
using Hnc.Frame;
using Hcl.Define;

namespace Hcl
{
    /// <summary>
    /// The command table of the module: which command name an engine action id stands for, the
    /// parameter set of that action and the dialog its actor shows.
    /// </summary>
    public sealed class HclCommandManager : IAppCommandManager
    {
        public struct Entry
        {
            public string Name;
            public int ActionId;
            public int SetId;
            public string DlgName;
        }

        private static readonly Dictionary<string, Entry> entries = new Dictionary<string, Entry>();
        private static readonly Dictionary<int, string> names = new Dictionary<int, string>();

        static HclCommandManager()
        {
            Add("CellFormat", AID.HCLAID_FORMAT_CELL_DLG, "CellFormatDlg");
            Add("DataSortDlg", AID.HCLAID_DATA_SORT, "DataSortDlg");
            Add("OptionCustomDlg", AID.HCLAID_TOOL_OPTION_USERDEFINED, "OptionCustomDlg");
            Add("GetToolOptionUserDefineListDlg", AID.HCLAID_TOOL_OPTION_USERDEFINE_GET_LIST, null);
            Add("AutoDataFilter", AID.HCLAID_DATA_FILTER_AUTO, null);
            Add("ShowAllDataFilter", AID.HCLAID_DATA_FILTER_SHOW_ALL, null);
            Add("AdvancedDataFilterDlg", AID.HCLAID_DATA_FILTER_ADVANCED, "AdvancedDataFilterDlg");
            Add("DataFilterCustomDlg", AID.HCLAID_DATA_FILTER_CUSTOM, "DataFilterCustomDlg");
            Add("PivotTableDlg", AID.HCLAID_DATA_PIVOT_TABLE_CHART_REPORT, "PivotTableDlg");
            Add("FindTargetValueDlg", AID.HCLAID_DATA_GOAL_SEEK, "FindTargetValueDlg");
            Add("DocSecurityDlg", AID.HCLAID_DOCUMENT_SECURITY, "DocSecurityDlg");
            Add("ProtectionSheetDlg", AID.HCLAID_TOOL_PROTECT_SHEET, null);
            Add("ProtectSheetDlg", AID.HCLAID_TOOL_PROTECT_SHEET_ON, "ProtectSheetDlg");
            Add("UnprotectSheetDlg", AID.HCLAID_TOOL_PROTECT_SHEET_OFF, "UnprotectSheetDlg");
            Add("ProtectionDocDlg", AID.HCLAID_TOOL_PROTECT_WORK_BOOK, null);
            Add("ProtectDocDlg", AID.HCLAID_TOOL_PROTECT_WORK_BOOK_ON, "ProtectDocDlg");
            Add("UnprotectDocDlg", AID.HCLAID_TOOL_PROTECT_WORK_BOOK_OFF, "UnprotectDocDlg");
            Add("AllowEditRangesDlg", AID.HCLAID_TOOL_ALLOW_EDIT_RANGES, "AllowEditRangesDlg");
            Add("MacroRunnerDlg", AID.HCLAID_TOOL_MACRO_MACRO, "MacroRunnerDlg");
            Add("MacroRecorderDlg", AID.HCLAID_TOOL_MACRO_RECORD_NEW, "MacroRecorderDlg");
            Add("StopRecordMacro", AID.HCLAID_TOOL_MACRO_RECORD_STOP, null);
            Add("MacroProtectionSettingDlg", AID.HCLAID_TOOL_MACRO_SECURITY, "MacroProtectionSettingDlg");
            Add("ScriptEditorDlg", AID.HCLAID_TOOL_MACRO_VBSEDITOR, null);
            Add("RecordMacroRelativeRef", AID.HCLAID_TOOL_MACRO_RECORD_RELATIVE_REF, null);
            Add("MacroAppointDlg", AID.HCLAID_TOOL_SET_MACRO, "MacroAppointDlg");
            Add("ConfigDlg", AID.HCLAID_TOOL_OPTION, "ConfigDlg");
            Add("SpellingDlg", AID.HCLAID_SPELLER, "SpellingDlg");
            Add("FormWidgetPropertyDlg", AID.HCLAID_WIDGET_PROPERTY, null);
            Add("ReplacePrivateBlock", AID.HCLAID_PRIVATE_REPLACE_BLOCK, null);
            Add("FunctionDlg", AID.HCLAID_INSERT_FUNCTION, "FunctionDlg");
            Add("DefineDefinedNameDlg", AID.HCLAID_INSERT_NAME_DEFINE, "DefineDefinedNameDlg");
            Add("ApplyDefinedNameDlg", AID.HCLAID_APPLY_NAME_DEFINE, "ApplyDefinedNameDlg");
            Add("HyperlinkDlg", AID.HCLAID_INSERT_HYPERLINK, "HyperlinkDlg");
            Add("FileFinderDlg", AID.HCLAID_FILE_FINDER, null);
            Add("HanjaDictionaryDlg", AID.HCLAID_TOOL_DIC_HANJA, null);
            Add("ThesaurusDlg", AID.HCLAID_TOOL_DIC_THESAURUS, null);
            Add("AllowEditRangesPasswordDlg", AID.HCLAID_TOOL_CONFIRM_EDIT_RANGES, "AllowEditRangesPasswordDlg");
            Add("ReplacePrivateInfoDlg", AID.HCLAID_PRIVATE_REPLACE_SEARCH, null);
            Add("CharParaShapeDlg", AID.HCLAID_CHAR_SHAPE_DIALOG, "ShowShapeFontParaDlg");
            Add("ShowShapeFontParaDlg", AID.HCLAID_OBJ_CHAR_PROPERTY_DLG, "ShowShapeFontParaDlg");
            Add("ConditionFormatDXFFormatDlg", -1, "ConditionFormatDXFFormatDlg");
            Add("HeaderFooterFontSetupDlg", -1, "HeaderFooterFontSetupDlg");
            Add("DicDlg", AID.HCLAID_TOOL_DIC_ENG, null);
            Add("DownloadFormsDlg", AID.HCLAID_TOOL_DOWNLOAD_TEMPLATE, null);
            Add("HIMKeyboardDlg", AID.HCLAID_HIM_SOFTKEYBOARD, null);
            Add("HIMKeyboardLangOptionDlg", AID.HCLAID_HIM_LANG_CONFIG, null);
            Add("HIMKeyboardMakerDlg", AID.HCLAID_HIM_RUN_USERKEYLAYOUT, null);
            Add("AutoHIMKeyboard", AID.HCLAID_HIM_AUTOCHANGERUN, null);
            Add("SNSAccountDlg", AID.HNCAID_SNS_MANAGE_ACCOUNT, null);
            Add("UploadFacebookDlg", AID.HNCAID_SNS_UPLOAD_FACEBOOK, null);
            Add("UploadTwitterDlg", AID.HNCAID_SNS_UPLOAD_TWITTER, null);
            // The shape keys: move, fine move (Alt), size and resize (Shift) each way.
            Add("MoveUp", AID.HCLAID_HSL_MOVE_SHIFT_UP, null);
            Add("MoveDown", AID.HCLAID_HSL_MOVE_SHIFT_DOWN, null);
            Add("MoveLeft", AID.HCLAID_HSL_MOVE_SHIFT_LEFT, null);
            Add("MoveRight", AID.HCLAID_HSL_MOVE_SHIFT_RIGHT, null);
            Add("ShortMoveUp", AID.HCLAID_HSL_MOVE_ALT_UP, null);
            Add("ShortMoveDown", AID.HCLAID_HSL_MOVE_ALT_DOWN, null);
            Add("ShortMoveLeft", AID.HCLAID_HSL_MOVE_ALT_LEFT, null);
            Add("ShortMoveRight", AID.HCLAID_HSL_MOVE_ALT_RIGHT, null);
            Add("SizeUp", AID.HCLAID_HSL_SIZE_UP, null);
            Add("SizeDown", AID.HCLAID_HSL_SIZE_DOWN, null);
            Add("SizeLeft", AID.HCLAID_HSL_SIZE_LEFT, null);
            Add("SizeRight", AID.HCLAID_HSL_SIZE_RIGHT, null);
            Add("ResizeShapeUp", AID.HCLAID_HSL_SIZE_SHIFT_UP, null);
            Add("ResizeShapeDown", AID.HCLAID_HSL_SIZE_SHIFT_DOWN, null);
            Add("ResizeShapeLeft", AID.HCLAID_HSL_SIZE_SHIFT_LEFT, null);
            Add("ResizeShapeRight", AID.HCLAID_HSL_SIZE_SHIFT_RIGHT, null);
            // The chart layout toggles: legend (REMARK) and title positions.
            Add("ChartLegendNone", AID.HSLAID_CHART_PROP_REMARK_NOTUSED, null);
            Add("ChartLegendRight", AID.HSLAID_CHART_PROP_REMARK_RIGHTCENTER, null);
            Add("ChartLegendTop", AID.HSLAID_CHART_PROP_REMARK_TOP, null);
            Add("ChartLegendLeft", AID.HSLAID_CHART_PROP_REMARK_LEFTCENTER, null);
            Add("ChartLegendBottom", AID.HSLAID_CHART_PROP_REMARK_BOTTOM, null);
            Add("ChartTitleNone", AID.HSLAID_CHART_PROP_TITLE_NOTUSED, null);
            Add("ChartTitleTop", AID.HSLAID_CHART_PROP_TITLE_TOP, null);
            Add("ChartDataDlg", AID.HSLAID_CHANGE_DATA_CHART, "ChartDataSelectionDlg");
            Add("NewQueryDlg", AID.HCLAID_DATA_IMPORT_NEW_QUERY, "DlgQueryDlg");
            Add("EditQueryDlg", AID.HCLAID_DATA_IMPORT_EDIT_QUERY, "DlgQueryDlg");
            Add("RemoveSearchHistoryDlg", AID.HCLAID_REMOVE_SEARCH_HISTORY, null);
            Add("FontDlg", AID.HCLAID_FORMAT_CELL_FONT_DLG, "FontDlg");
            Add("OtherBordersDlg", AID.HCLAID_FORMAT_CELL_BORDER_DLG, "OtherBordersDlg");
            // The sheet's context menu items named by their action ids (hcell_contextmenu.xml).
            Add("EditHyperlink", AID.HCLAID_HYPERLINK_EDIT, "HyperlinkDlg");
            Add("OpenHyperlink", AID.HCLAID_HYPERLINK_OPEN, null);
            Add("RemoveHyperlink", AID.HCLAID_HYPERLINK_REMOVE, null);
            Add("RowHeight", AID.HCLAID_FORMAT_ROW_HEIGHT, null);
            Add("CellHeightEqual", AID.HCLAID_FORMAT_CELL_HEIGHT_EQUAL, null);
            Add("CellWidthEqual", AID.HCLAID_FORMAT_CELL_WIDTH_EQUAL, null);
            Add("NumberToText", AID.HCLAID_FORMAT_NUMBERTOTEXT, null);
            Add("TextToNumber", AID.HCLAID_FORMAT_TEXTTONUMBER, null);
            Add("InsertMemo", AID.HCLAID_INSERT_MEMO, null);
            Add("EditMemo", AID.HCLAID_EDIT_MEMO, null);
            Add("DeleteMemo", AID.HCLAID_EDIT_DELETE_MEMO, null);
            Add("ShowHideMemo", AID.HCLAID_SHOWHIDE_MEMO, null);
            Add("ContextMenuSparkline", AID.HSLAID_CONTEXTMENU_SPARKLINE, null);
            Add("InsertText", AID.HCLAID_INSERT_TEXT, null);
            Add("EditObjText", AID.HCLAID_EDIT_OBJTEXT, null);
            Add("DeleteTextInShape", AID.HCLAID_DELETE_TEXT_IN_SHAPE, null);
            Add("ShapeDefaultProperty", AID.HCLAID_SHAPE_DEFAULT_PROPERTY, null);
            Add("EditOleProperty", AID.HCLAID_EDIT_OLE_PROPERTY, null);
            Add("FreezePanes", AID.HCLAID_VIEW_FIX, null);
            Add("UnfreezePanes", AID.HCLAID_VIEW_UNFIX, null);
            // The auto-fill menu's items.
            Add("FillSeries", AID.HCLAID_EDIT_FILL_SERIES, null);
            Add("FillDays", AID.HCLAID_EDIT_FILL_DAYS, null);
            Add("FillWeekdays", AID.HCLAID_EDIT_FILL_WEEKDAYS, null);
            Add("FillMonths", AID.HCLAID_EDIT_FILL_MONTHS, null);
            Add("FillYears", AID.HCLAID_EDIT_FILL_YEARS, null);
            Add("FillLinearTrend", AID.HCLAID_EDIT_FILL_APPLY_LINEAR_TREND, null);
            Add("FillGrowthTrend", AID.HCLAID_EDIT_FILL_APPLY_GROWTH_TREND, null);
            Add("FillDataSeries", AID.HCLAID_EDIT_FILL_DATA_SERIES, null);
        }

        private static void Add(string name, int actionId, string dlgName)
        {
            entries.Add(name, new Entry { Name = name, ActionId = actionId, SetId = -1, DlgName = dlgName });
            // Commands run only from other dialogs have no action id of their own.
            if (actionId != -1)
            {
                names.Add(actionId, name);
            }
        }

        public static bool TryGetEntry(string name, out Entry entry)
        {
            return entries.TryGetValue(name, out entry);
        }

        public string GetCommandName(int actionId)
        {
            string name;
            return names.TryGetValue(actionId, out name) ? name : null;
        }
    }
}

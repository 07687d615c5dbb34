// Stand-in for the native HclAppModule's HclUtilProxy: the file-type filters of the open and save dialogs.
namespace HclAppModule
{
    public static class HclUtilProxy
    {
        public static string GetOpenFilter()
        {
            return "Spreadsheet files (*.cell;*.xlsx;*.xls;*.csv)|*.cell;*.xlsx;*.xls;*.csv|All files (*.*)|*.*";
        }

        public static string GetSaveFilter()
        {
            return "Spreadsheet (*.cell)|*.cell|Excel workbook (*.xlsx)|*.xlsx|Excel 97-2003 (*.xls)|*.xls|CSV (*.csv)|*.csv";
        }

        public static string GetSaveFilter(int[] formatList)
        {
            return GetSaveFilter();
        }
    }
}

// Stand-in for the spreadsheet engine's DLG_ID enum (values only keep the members distinct).
public enum DLG_ID
{
    DI_ID_SortByCustomDlg = 0,
}

// Stand-in for the spreadsheet engine's OPTIONCUSTOMDLG_ID enum (values only keep the members distinct).
public enum OPTIONCUSTOMDLG_ID
{
    OID_CustomString = 0,
}

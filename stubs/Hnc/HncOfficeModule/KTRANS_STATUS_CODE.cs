// Stand-in for the native office module's KTRANS_STATUS_CODE (answers of the translation service).
namespace HncOfficeModule
{
    public enum KTRANS_STATUS_CODE
    {
        KTRANS_SC_LOW_BALANCE = 1,
        KTRANS_SC_TERM_CHANGED = 2,
        KTRANS_SC_INVALID_USER_TOKEN = 3,
    }
}

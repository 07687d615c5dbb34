// Stand-in for the vendor parameter-set module's HncDialogParameterSet (item ids of common dialog sets).
namespace HncParameterSetModule
{
    public enum HncDialogParameterSet
    {
        HPAR_CHANGE_FONT = 3001,
        HPAR_BEFORE_STRING_LIST = 3002,
    }
}

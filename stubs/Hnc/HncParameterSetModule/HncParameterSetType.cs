// Stand-in for the vendor parameter-set module's HncParameterSetType (ids of parameter-set kinds).
namespace HncParameterSetModule
{
    public enum HncParameterSetType
    {
        HNC_SS_ShowThemeType = 1,
    }
}

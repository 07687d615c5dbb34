// Stand-in for the vendor parameter-set module's HncHwpdiaAction (ids of the word processor's dialog actions).
namespace HncParameterSetModule
{
    public enum HncHwpdiaAction
    {
        ACTION_HPAR_PARAMETER_SET = 4001,
    }
}

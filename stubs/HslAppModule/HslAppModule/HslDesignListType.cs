// Stand-in for the native engine module's HslDesignListType (which design list the engine enumerates).
namespace HslAppModule
{
    public enum HslDesignListType
    {
        Preset,
        HWP,
    }
}

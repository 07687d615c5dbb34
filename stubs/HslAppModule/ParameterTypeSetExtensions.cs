// Stand-in for the engine module's HncParameterSet item setters that take the item's type as a ParameterType.
using HncParameterSetModule;
using HslAppModule;

public static class ParameterTypeSetExtensions
{
    public static void SetInt(this HncParameterSet set, int id, ParameterType type, int value) { set.SetItem(id, (int)type, value); }
    public static void SetUInt(this HncParameterSet set, int id, ParameterType type, int value) { set.SetItem(id, (int)type, unchecked((uint)value)); }
    public static void SetUInt(this HncParameterSet set, int id, ParameterType type, uint value) { set.SetItem(id, (int)type, value); }
    public static void SetFloat(this HncParameterSet set, int id, ParameterType type, float value) { set.SetItem(id, (int)type, value); }
}

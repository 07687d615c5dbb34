// Stand-in for the native engine module's ScriptResType.
namespace HslAppModule
{
    public static class ScriptResType
    {
        public const int theme = 1;
    }
}

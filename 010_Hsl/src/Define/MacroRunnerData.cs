namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class MacroRunnerData
    {
        public static class ScriptType
        {
            public const int ST_ScriptingFramework = 1;
        }
    }
}

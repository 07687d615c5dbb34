namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class CommunicateParameterTag
    {
        public const int CONST_SN_COMMUNICATE = 1;
    }
}

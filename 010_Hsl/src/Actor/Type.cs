namespace Hsl.Actor
{
    /// <summary>
    /// Item type codes of the dialog sets the page setup, slide size and movie dialogs read.
    /// </summary>
    static class Type
    {
        public const int UInt = 6;
        public const int Float = 10;
    }
}

// Stand-in for the engine module's HslClipboardFormat: registers each clipboard format of the engine once and hands back its id.
using System.Collections.Generic;

namespace HslAppModule
{
    public static class HslClipboardFormat
    {
        private static readonly Dictionary<int, int> registered = new Dictionary<int, int>();

        // Registered ids start where Windows starts its registered clipboard formats.
        public static int GetClipboardFormat(int formatType)
        {
            int id;
            if (!registered.TryGetValue(formatType, out id))
                registered[formatType] = id = 0xC000 + registered.Count;
            return id;
        }
    }
}

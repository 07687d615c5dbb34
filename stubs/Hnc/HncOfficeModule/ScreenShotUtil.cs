// Stand-in for the native office module's ScreenShotUtil (the desktop's top-level windows and their pictures; no desktop here).
using System;
using System.Collections.Generic;

namespace HncOfficeModule
{
    public static class ScreenShotUtil
    {
        public static IList<KeyValuePair<string, IntPtr>> EnumWindows() { return new List<KeyValuePair<string, IntPtr>>(); }
        public static IntPtr CreateWindowScreenShot(IntPtr hwnd) { return IntPtr.Zero; }
    }
}

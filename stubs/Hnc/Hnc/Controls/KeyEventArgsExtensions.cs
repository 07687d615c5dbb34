// Stand-in for the vendor framework's KeyEventArgsExtensions.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public static class KeyEventArgsExtensions
    {
        public static System.Windows.Input.Key GetRealKey(this System.Windows.Input.KeyEventArgs e) { return e.Key == System.Windows.Input.Key.System ? e.SystemKey : e.Key; }
    }
}

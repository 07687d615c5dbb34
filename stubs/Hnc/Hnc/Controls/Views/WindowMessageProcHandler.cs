// Stand-in for the vendor framework's WindowMessageProcHandler (a hook on the frame's window messages).
using System;

namespace Hnc.Controls.Views
{
    public delegate IntPtr WindowMessageProcHandler(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);
}

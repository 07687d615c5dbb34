// Stand-in for the vendor framework's WINDOWPLACEMENT (Win32 structure).
using System.Runtime.InteropServices;

namespace Hnc.Controls.Native
{
    [StructLayout(LayoutKind.Sequential)]
    public struct WINDOWPLACEMENT
    {
        public int Length;
        public int Flags;
        public ShowWindowCommands ShowCmd;
        public System.Drawing.Point MinPosition;
        public System.Drawing.Point MaxPosition;
        public System.Drawing.Rectangle NormalPosition;

        public static WINDOWPLACEMENT Default
        {
            get { return new WINDOWPLACEMENT { Length = Marshal.SizeOf(typeof(WINDOWPLACEMENT)) }; }
        }
    }
}

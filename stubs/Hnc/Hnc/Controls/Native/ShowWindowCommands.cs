// Stand-in for the vendor framework's ShowWindowCommands (Win32 SW_* values).
namespace Hnc.Controls.Native
{
    public enum ShowWindowCommands
    {
        Hide = 0,
        Normal = 1,
        Minimized = 2,
        Maximized = 3,
        Restore = 9,
    }
}

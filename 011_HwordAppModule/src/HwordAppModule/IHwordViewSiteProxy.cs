/*
 * Declares scroll-bar get/set and full-screen query/toggle operations for a view site, callable
 * across unmanaged interop.
 */
using System.Runtime.InteropServices;
namespace HwordAppModule
{
    public interface IHwordViewSiteProxy
    {
        void GetScrollInfo(int barType, HwordAppModule.ScrollInfo scrollInfo);
        void SetScrollInfo(int barType, HwordAppModule.ScrollInfo scrollInfo);
        /// <summary>
        /// U1 passes the bool as one byte, not four.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsFullScreen();
        void SetFullScreen([MarshalAs(UnmanagedType.U1)] bool bSet);
    }
}

/*
 * Declares view-level callbacks that read or write scroll state for a given bar type and handle a
 * key code.
 */
namespace HpdfAppModule
{
    using System.Runtime.InteropServices;

    public interface IHpdfViewSiteProxy
    {
        void GetScrollInfo(int barType, ScrollInfo scrollInfo);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ProcessShortCut(int key);
        void SetScrollInfo(int barType, ScrollInfo scrollInfo);
    }
}

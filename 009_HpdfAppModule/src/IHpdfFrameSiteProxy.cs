/*
 * Declares frame-level callbacks whose parameters are only ints and bools, with the bools
 * marshalled as single bytes.
 */
namespace HpdfAppModule
{
    using System.Runtime.InteropServices;

    public interface IHpdfFrameSiteProxy
    {
        void FrameUpdate();
        /// <summary>
        /// U1 marshals both this return value and the parameter below as one byte, with zero
        /// meaning false, instead of the default wider bool.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsContextMenuOpened([MarshalAs(UnmanagedType.U1)] bool isCheckedDispose);
        void OnDocumentOpened(int state);
        void OnProgressSite(int current, int max);
        void PopupContextMenu(int x, int y);
        void UpdateLayout();
    }
}

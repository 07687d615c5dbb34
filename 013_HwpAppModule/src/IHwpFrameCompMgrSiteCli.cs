/*
 * Declares the callbacks a site supplies to supply left, right and merge views and to react to
 * split-mode, title, alignment, scroll-sync, view-style and active-view changes.
 */
using System.Runtime.InteropServices;
namespace HwpAppModule
{
	public interface IHwpFrameCompMgrSiteCli
	{
		HwpFrameCompViewCli OnGetLeftView();
		HwpFrameCompViewCli OnGetRightView();
		HwpFrameCompViewCli OnGetMergeView();
		void OnChangeSplitMode(int mode);
		void OnUpdateTitle(string title, int type);
		void OnDoSameAlignment();
		/// <summary>
		/// With U1 the flag crosses interop as one byte instead of the default four-byte Win32
		/// BOOL.
		/// </summary>
		void OnSetSyncScroll([MarshalAs(UnmanagedType.U1)] bool isSync);
		void OnSetViewStyle([MarshalAs(UnmanagedType.U1)] bool isSplitView);
		void SetTempFilePath(string path);
		string GetOrgTitle();
		string GetSrcFileName();
		string GetTgtFileName();
		void OnSetActiveView([MarshalAs(UnmanagedType.U1)] bool bMergeView);
	}
}

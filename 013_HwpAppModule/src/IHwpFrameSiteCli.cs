/*
 * Declares the callbacks a frame site implements for its host: opening, saving and closing
 * documents and tabs, preview mode, merge and split commands, workspace and popup-menu queries,
 * and window, layout, UI and progress updates. Native handles and pointers travel as IntPtr, and
 * every bool in these signatures is marshaled as a single byte.
 */
using System;
using System.Runtime.InteropServices;
namespace HwpAppModule
{
	public interface IHwpFrameSiteCli
	{
		/// <summary>
		/// Without U1, default marshaling would treat the result as a four-byte Win32 BOOL.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnOpenDocument(string path, uint openType, uint openAttr);
		IntPtr OnGetWindowHandle();
		int OnGetFrameMode();
		void OnEndPreviewFrameMode();
		int OnGetViewMode();
		int OnGetActiveTabSplitStatus();
		void OnMergeColumn();
		void OnMergeRow();
		void OnMergeMemo();
		void OnSplitColumn();
		void OnSplitRow();
		void OnSplitMemo();

		HwpAppViewProxy OnGetActiveTabAppView(int dir);
		HwpFrameProxy OnDiffDocs(string srcpath, string targetpath, [MarshalAs(UnmanagedType.U1)] bool splitview, [MarshalAs(UnmanagedType.U1)] bool diffDoc);

		HwpAppDocProxy GetFrameAppDoc(int i);
		void SetWaitCursor();

		[return: MarshalAs(UnmanagedType.U1)]
		bool CloseActiveTab([MarshalAs(UnmanagedType.U1)] bool bupdate, [MarshalAs(UnmanagedType.U1)] bool bAskSave, [MarshalAs(UnmanagedType.U1)] bool bclose_frame);

		[return: MarshalAs(UnmanagedType.U1)]
		bool OnCloseFrame(uint option, [MarshalAs(UnmanagedType.U1)] bool isCloseFrame);

		void ShowWorkSpace(int aid, [MarshalAs(UnmanagedType.U1)] bool show);
		int GetTabCount();

		[return: MarshalAs(UnmanagedType.U1)]
		bool SaveAsDocument(uint openattr, string path, string format);

		[return: MarshalAs(UnmanagedType.U1)]
		bool SaveActiveDocument(string path, string format);

		void SetActiveTab(int i);
		/// <summary>
		/// Takes the native view as a raw IntPtr, whereas OnGetActiveTabAppView returns a managed
		/// proxy.
		/// </summary>
		void SetActiveTabView(IntPtr pNativeAppView);
		void PopupMenu(int contextId, IntPtr addMenu);

		[return: MarshalAs(UnmanagedType.U1)]
		bool IsShowPopupMenu();

		void OnStartPreviewFrameMode(HncParameterSetModule.HncParameterSet set, [MarshalAs(UnmanagedType.U1)] bool isMailMerge, HwpEngineWrapper.HwpDocProxy docProxy);
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnIsShowWorkspaceItem(int aID);
		string OnGetCurrentThemeName();
		[return: MarshalAs(UnmanagedType.U1)]
		bool OnCreateNewTab();
		void OnShowWindow([MarshalAs(UnmanagedType.U1)] bool show);
		void OnUpdateLayout();
		void OnUpdateUI(int flags);
		string GetFrameId();
		void ProgressStatus(int value, string text);
	}
}

/*
 * Declares what an app view exposes to callers: a raw native pointer, a marker, a view proxy,
 * context-ID lookup and view flags.
 */
using System;
using System.Runtime.InteropServices;
namespace HwpAppModule
{
	public interface IHwpAppViewCli
	{
		unsafe CHFrameAppView* GetNative();
		HwpEngineWrapper.HwpMarker GetMarker();
		HwpEngineWrapper.HwpViewProxy GetHwpView();
		int GetContextID(IntPtr wParam, IntPtr lParam);
		uint GetViewFlag();
		void SetViewFlagEx(uint flag, [MarshalAs(UnmanagedType.U1)] bool adjust);
	}
}

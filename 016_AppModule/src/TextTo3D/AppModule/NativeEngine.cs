using System;
using System.Runtime.InteropServices;

namespace TextTo3D.AppModule {
	public partial class NativeEngine {
		/// <summary>
		/// Makes the render view that the module's window procedure draws and returns its window.
		/// </summary>
		private unsafe IntPtr CreateRenderView(IntPtr parent, int width, int height) {
			RenderView view = new RenderView();
			m_RenderView = (RenderView*)GCHandle.ToIntPtr(GCHandle.Alloc(view));
			Module1.g_pApp = view;
			return Module1.WinHandle(view);
		}
	}
}

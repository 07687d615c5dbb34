/*
 * Keeps text-to-3D settings in a plain field bag and wraps native pointers in a disposable engine:
 * GetNativeView hands off to CreateRenderView, IsDirty passes the render view to Module1, and
 * Dispose frees the render view and the resource site.
 */
namespace TextTo3D.AppModule {
	using System;
	using System.Runtime.InteropServices;
	
	#pragma warning disable 1591

	public class DataBag {
		public string ContentText;
		public string FontName;
		public float FontHeight;
		public float TextDepth;
		public float HorizontalPadding;
		public float VerticalPadding;
		public float PanelDepth;
		public int FontStyle;
		public bool FlipText;
		public System.Collections.Generic.KeyValuePair<int, int> TextWarpStyle;
		public uint LightColor;
	}

	public partial class NativeEngine : System.IDisposable {
		private unsafe RenderView* m_RenderView;
		private unsafe IResSite* m_ResSite;
		/// <summary>
		/// Each pointer is checked for null, freed, then set to null, so a second call skips both
		/// deletes, but the final Module1 call still runs every time.
		/// </summary>
		private unsafe void ReleaseNativeResources() {
			var renderView = m_RenderView;
			if (renderView != null) {
				Module1.ahg(renderView);
				Module1.delete(renderView);
				m_RenderView = null;
			}
			var resSite = m_ResSite;
			if (resSite != null) {
				Module1.delete(resSite);
				m_ResSite = null;
			}
			Module1.bla(Module1.blb());
		}
		public IntPtr GetNativeView(IntPtr parent, int width, int height) {
			return CreateRenderView(parent, width, height);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsDirty() {
			return Module1.ahl(m_RenderView);
		}
		/// <summary>
		/// Native resources are freed only when disposing is true; a call with false releases
		/// nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
			if (disposing) ReleaseNativeResources();
		}
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}

namespace Talretec.Shape.TextWarp {
	using System;
	using System.Security;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	#pragma warning disable 1591

	/// <summary>
	/// Size fixes the native layout at eight bytes even though the struct declares no fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	[NativeCppClass]
	internal struct WarpCell {
		[SpecialName]
		public static unsafe void ResetState(WarpCell* _this) {
		}
	}
}

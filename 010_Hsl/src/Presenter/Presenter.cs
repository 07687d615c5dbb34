using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

using Hnc.Controls;
using Hnc.Controls.Views;

using HslAppModule;

namespace Hsl.Presenter
{
	using CoordinateUtil = Hnc.Controls.CoordinateUtil;

	/// <summary>
	///  슬라이드쇼 프리젠터 뷰를 만든다.
	///  슬라이쇼의 프리젠터는 조작과 하는 방식에 따라 특성이 조금씩은 다르다.
	/// </summary>
	public sealed class Presenter : IHslPresenterSiteCli, IDisposable
	{
		/// <summary>
		/// Created in the constructor and owned here; Dispose detaches it from the frame before
		/// disposing it.
		/// </summary>
		private PresenterView view;

		private HslFrame ownerFrame;
		/// <summary>
		/// Set when the user closes the window, so a later CloseFrame call returns instead of
		/// closing the frame a second time.
		/// </summary>
		private bool isClosing;
		/// <summary>
		/// Set when CloseFrame starts the close, so the Closing handler lets the window go without
		/// routing back through the owner.
		/// </summary>
		private bool isCloseFrame;

		private HslFrameProxy frameProxy;

		private bool disposed;

		/// <summary>
		/// 프리젠터 뷰를 호스팅하는 FrameWindow 입니다.
		/// </summary>
		public FrameWindow presenterFrame
		{
			get;
			private set;
		}

		/// <summary>
		/// Native 슬라이드쇼 프리젠터를 관리하는 프락시입니다.
		/// </summary>
		public HslPresenterProxy presenterProxy
		{
			get;
			private set;
		}

		#region 생성자 / 소멸자

		public Presenter(HslFrame owner, bool isRTLView)
		{
			ownerFrame = owner;

			// The frame hosts the view and the title bar built below; Dispose takes both back off
			// it.
			presenterFrame = HslApp.FrameManager.CreateFrame(null
												, true
												, true
												, true
												);
			
			presenterFrame.View = view = new PresenterView(owner);

			presenterFrame.IgnoreTaskbarOnMaximize = true;

			string format = string.Empty;
			
			presenterFrame.TitleBar = new TitleBar(HslApp.ControlEngine, presenterFrame);

			format = string.Format("{0} {1}"
									, owner.FrameWindow.TitleBar.Caption
									, HslApp.StringManager.GetString("IDS_PresenterTitle", false)
									);
			presenterFrame.TitleBar.Caption = format;

			format = string.Format("{0} {1}"
									, owner.FrameWindow.AppTitle
									, HslApp.StringManager.GetString("IDS_PresenterTitle", false)
									);
			presenterFrame.AppTitle = format;
			
			// The frame cannot be sized below 800 x 600 DIPs, even when Show passes a smaller
			// rectangle.
			presenterFrame.MinWidth = 800;
			presenterFrame.MinHeight = 600;

			isClosing = false;
			isCloseFrame = false;

			view.SetRTLView(isRTLView);
			
			// Handlers are attached last, after the view and title bar exist, because Loaded and
			// SizeChanged use them.
			RegisterEvent();
		}

		/// <summary>
		/// 리소스를 정리합니다.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
		}

		/// <summary>
		/// 리소스를 정리합니다.
		/// </summary>
		/// <param name="disposing">호출되는 방식.</param>
		private void Dispose(bool disposing)
		{
			// A second Dispose call does nothing.
			if (disposed == true)
			{
				return;
			}

			if (disposing == true)
			{
				// Handlers come off first so no frame event reaches the fields cleared below.
				UnregisterEvent();

				ownerFrame = null;
				
				if (presenterFrame != null)
				{
					if (presenterFrame.TitleBar != null)
					{
						presenterFrame.TitleBar.Dispose();
						presenterFrame.TitleBar = null;
					}

					// The frame drops its reference to the view before the view is disposed.
					presenterFrame.View = null;
				}

				if (view != null)
				{
					view.Dispose();
					view = null;
				}

				if (presenterProxy != null)
				{
					// The native presenter is released before the frame proxy destroys it on the
					// native side.
					presenterProxy.Dispose();
					presenterProxy = null;
				}

				if (frameProxy != null)
				{
					frameProxy.DestroyPresentator();
					frameProxy = null;
				}

				if (presenterFrame != null)
				{
					presenterFrame = null;
				}
			}
			disposed = true;
		}

		#endregion 생성자 / 소멸자

		private void frameWindow_Loaded(FrameWindow frame)
		{
			// presenterProxy is only set by CreatePresenter, so that call must come before the
			// frame finishes loading.
			view.AttachView(presenterProxy);
			view.InitControl(0);
		}

		private void frameWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			ownerFrame.UpdatePresenterLayout();
		}

		private void frameWindow_Closing(object sender, CancelEventArgs e)
		{
			// The close came from CloseFrame, so the owner already knows and is not asked again.
			if (isCloseFrame == true)
			{
				return;
			}

			if (ownerFrame != null)
			{
				// A close from the user goes through the owner's action, and isClosing stops the
				// CloseFrame call that may follow from closing again.
				isClosing = true;
				ownerFrame.ExecuteAction(34501);
			}
		}

		private void frameWindow_Closed(FrameWindow frame)
		{
			
		}

		private void frameWindow_Activated(FrameWindow frame)
		{
			if (ownerFrame != null)
			{
				ownerFrame.SetActiveShowView();
			}
		}

		private void frameWindow_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape first leaves spotlight mode. The key is used up only when
			// RestoreSpotlightMode returns true; otherwise it falls through to the shortcut table.
			if (e.Key == Key.Escape && 
				presenterProxy != null &&
				presenterProxy.RestoreSpotlightMode() == true)
			{
				return;
			}

			if (presenterFrame != null)
			{
				// Note: 프리젠터가 포커스를 가지고 있을 때 단축키 프로세스가 불리게 됩니다. 
				// 반면 슬라이드쇼 뷰가 포커스를 가지고 단축키 프로세스가 불리는 경우도 있습니다. 
				// 원오브 레이아웃이든 전체화면-고정 레이아웃이든 슬라이드쇼-프리젠터-흰색스크린블랙스크린 일시정지 등등 
				// 여러가지가 있고 제스쳐(2손가락 터치)도 있으니 잘...확인해줘야 한다는 점!
				e.Handled = (presenterFrame.ProcessShortCut(e, ShortCutMode.Show | ShortCutMode.Presenter, false) != null);
			}
		}

		#region 프리젠터 Public

		/// <summary>
		/// 프리젠터에서 사용하는 슬라이드쇼 뷰를 가져옵니다.
		/// </summary>
		/// <param name="FrameProxy">네이티브 슬라이드쇼 뷰를 가져오기 위한 HslFrame 의 프락시.</param>
		public void CreatePresenter(HslFrameProxy FrameProxy)
		{
			frameProxy = FrameProxy;
			// The proxy reports back through this object, which acts as its site.
			presenterProxy = frameProxy.CreateNativePresentator();
			presenterProxy.SetPresenterSite(this);
		}

		/// <summary>
		/// 프리젠터 패인을 해당 좌표에 표시 합니다.
		/// </summary>
		/// <param name="left">출력 위치의 왼쪽 좌표 입니다.</param>
		/// <param name="top">출력 위치의 위쪽 좌표 입니다.</param>
		/// <param name="right">출력 위치의 오른쪽 좌표 입니다.</param>
		/// <param name="bottom">출력 위치의 아래쪽 좌표 입니다.</param>
		public void Show(int left, int top, int right, int bottom)
		{
			// With a single monitor the presenter is never shown, and none of these settings is
			// applied.
			if (System.Windows.Forms.Screen.AllScreens.Length > 1)
			{
				// The incoming rectangle is in device pixels and the frame uses DIPs. At 144 DPI,
				// a left edge of 1920 px becomes 1280 DIPs.
				presenterFrame.Left	 = CoordinateUtil.PixelToDip(left, true);
				presenterFrame.Top	 = CoordinateUtil.PixelToDip(top, false);
				// Width and height come from the edges. Left 1920 and right 3840 give 1920 px,
				// which is 1280 DIPs at 144 DPI.
				presenterFrame.Width = CoordinateUtil.PixelToDip(right - left, true);
				presenterFrame.Height = CoordinateUtil.PixelToDip(bottom - top, false);
				presenterFrame.Show();
				// Maximize runs after the position is set, so the window fills the monitor that
				// holds that position.
				presenterFrame.Maximize();
			}
		}

		/// <summary>
		/// 프리젠터를 종료합니다.
		/// </summary>
		public void CloseFrame()
		{
			if (isClosing == true)
			{
				return;
			}

			if (presenterFrame != null)
			{
				isCloseFrame = true;
				presenterFrame.Close();
			}
		}

		/// <summary>
		/// 프리젠터의 창 좌표를 가져옵니다.
		/// </summary>
		/// <returns>프리젠터의 창 좌표.</returns>
		public Rect GetRect()
		{
			// This is the reverse of Show, so the values returned are device pixels and not DIPs.
			var rect = new Rect()
						{
							X = CoordinateUtil.DipToPixel(presenterFrame.Left, true),
							Y = CoordinateUtil.DipToPixel(presenterFrame.Top, false),
							Width = CoordinateUtil.DipToPixel(presenterFrame.Width, true),
							Height = CoordinateUtil.DipToPixel(presenterFrame.Height, false)
						};

			return rect;
		}

		/// <summary>
		/// 프리젠터 HWND 를 가져옵니다.
		/// </summary>
		/// <returns>HWND.</returns>
		public System.IntPtr GetPresentWindowHandle()
		{
			return presenterFrame.GetWindowHandle(true);
		}

		/// <summary>
		/// 현재 보여주고 있는 슬라이드를 변경합니다.
		/// </summary>
		/// <param name="pageIndex">변경하려는 슬라이드의 인덱스.</param>
		public void ChangePage(int pageIndex)
		{
			view.ChangePage(pageIndex);
		}

		/// <summary>
		/// 슬라이드 쇼 진행 시간을 초기화 합니다. 
		/// </summary>
		public void UpdateTime()
		{
			view.UpdateTime();
		}

		/// <summary>
		/// 슬라이드 쇼 뷰어 컨트롤을 갱신합니다.
		/// </summary>
		/// <param name="width">프리젠터의 가로길이.</param>
		public void UpdateControl(int width)
		{
			view.UpdateControl(width);
		}

		/// <summary>
		/// 슬라이드 쇼 보기 비율 컨트롤을 갱신합니다.
		/// </summary>
		public void UpdateZoomControl()
		{
			view.UpdateZoomControl();
		}

		/// <summary>
		/// 슬라이드쇼 포커스를 포커스를 설정합니다.
		/// 
		/// Note: 해당 슬라이드쇼 INNERPANE 으로 포커스를 설정합니다.
		/// 만일 여기서 포커스를 설정하지 않으면 프리젠터가 단축키 이벤트를
		/// 제대로 받지 못하는 문제가 발생합니다.
		/// </summary>
		public void SetFocusMainView()
		{
			view.SetFocusMainView();
		}

		#endregion 프리젠터 Public

		#region Event 처리

		private void RegisterEvent()
		{
			presenterFrame.SizeChanged += frameWindow_SizeChanged;
			presenterFrame.Loaded += frameWindow_Loaded;
			presenterFrame.Closed += frameWindow_Closed;
			presenterFrame.Closing += frameWindow_Closing;
			presenterFrame.Activated += frameWindow_Activated;
			presenterFrame.KeyDown += frameWindow_KeyDown;
		}

		private void UnregisterEvent()
		{
			presenterFrame.SizeChanged -= frameWindow_SizeChanged;
			presenterFrame.Loaded -= frameWindow_Loaded;
			presenterFrame.Closed -= frameWindow_Closed;
			presenterFrame.Closing -= frameWindow_Closing;
			presenterFrame.Activated -= frameWindow_Activated;
			presenterFrame.KeyDown -= frameWindow_KeyDown;
		}

		#endregion Event 처리
	}
	
}

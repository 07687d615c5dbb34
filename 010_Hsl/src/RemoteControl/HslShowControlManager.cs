using Hsl;
using HslAppModule;

namespace Hsl.RemoteControl
{
	/// <summary>
	/// 원격 지원에 필요한 정보를 갱신하는 객체입니다. 
	/// </summary>
	public sealed class HslShowControlManager : IHslShowControlManagerSiteCli
	{
		private HslFrame ownerFrame;
		private HslFrameProxy frameProxy;

		/// <summary>
		/// Native 슬라이드쇼 뷰 컨트롤러를 관리하는 프락시입니다.
		/// </summary>
		public HslShowControlManagerProxy showControlProxy
		{
			get;
			private set;
		}

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="owner">부모 프레임.</param>
		public HslShowControlManager(HslFrame owner)
		{
			// The proxy stays null until CreateShowControlManager is called, and every query below
			// returns a default value until then.
			ownerFrame = owner;
		}

		/// <summary>
		/// 원격지원 클라이언트에게 자신의 상태를 알려줍니다.
		/// </summary>
		public void Notification(int state)
		{
			// When there is no network messenger, the notification is dropped without any error.
			if (HslApp.Instance.HNetworkServerMessanger != null)
			{
				HslApp.Instance.HNetworkServerMessanger.Notification(state);
			}			
		}

		/// <summary>
		/// 원격지원 클라이언트에게 자신의 상태 결과를 전달합니다.
		/// </summary>
		/// <param name="state">상태.</param>
		/// <param name="data">결과 값.</param>
		public void StatusChangeNotification(int state, int data)
		{
			if (HslApp.Instance.HNetworkServerMessanger != null)
			{
				HslApp.Instance.HNetworkServerMessanger.StatusChangeNotification(state, data);
			}			
		}

		/// <summary>
		/// 원격지원 클라이언트에게 연결 상태를 알려줍니다.
		/// </summary>
		/// <returns>true : 클라이언트 연결됨, 
		/// false : 클라이언트 연결되지 않음</returns>
		public bool IsConnectRemoteService()
		{
			// The && stops at a null messenger, so with no messenger this returns false and makes
			// no call.
			return (HslApp.Instance.HNetworkServerMessanger != null) && HslApp.Instance.HNetworkServerMessanger.IsConnectRemoteService();
		}

		/// <summary>
		/// Native 슬라이드쇼 뷰 컨트롤러를 가져옵니다.
		/// </summary>
		/// <param name="FrameProxy">Native 슬라이드쇼 뷰 컨트롤러를 가져오기 위한 HslFrame 의 프락시.</param>
		public void CreateShowControlManager(HslFrameProxy FrameProxy)
		{
			frameProxy = FrameProxy;
			// The proxy calls back into this object through the site set on the next line.
			showControlProxy = frameProxy.CreateNativeShowControlManager();
			showControlProxy.SetShowControlManagerSite(this);
		}

		/// <summary>
		/// 자원을 정리합니다.
		/// </summary>
		public void Dispose()
		{
			// The proxy is released before the frame proxy destroys the native manager. Both
			// fields are cleared afterwards, so a second call does nothing.
			if (showControlProxy != null)
			{
				showControlProxy.Dispose();
				showControlProxy = null;
			}

			if (frameProxy != null)
			{
				frameProxy.DestroyShowControlManager();
				frameProxy = null;
			}
		}

		/// <summary>
		/// 슬라이드쇼 상태를 반환합니다. 
		/// </summary>
		/// <returns>true : 슬라이드쇼 중, false : 슬라이드쇼 종료.</returns>
		public bool IsShowRunning()
		{
			if (showControlProxy == null)
			{
				// Before the proxy is created or after Dispose, the show is reported as not
				// running.
				return false;
			}

			return showControlProxy.IsShowRunning();
		}

		/// <summary>
		/// 슬라이드쇼의 전체 페이지 수를 반환합니다.
		/// </summary>
		/// <returns>전체 페이지 수를 반환합니다.</returns>
		public int GetPageCount()
		{
			if (showControlProxy == null)
			{
				// With no proxy the page count is 0, so callers must not index pages without
				// checking it.
				return 0;
			}
			
			return showControlProxy.GetPageCount();
		}

		/// <summary>
		/// 현재 페이지의 인덱스 ( 0 ~  GetPageCount() - 1 ) 를 반환합니다.
		/// </summary>
		/// <returns>현재 페이지의 인덱스를 반환합니다.</returns>
		public int GetWorkingPageIndex()
		{
			if (showControlProxy == null)
			{
				// With no proxy this returns 0, the same as a real first page, so check
				// IsShowRunning to tell the two apart.
				return 0;
			}
			
			return showControlProxy.GetWorkingPageIndex();
		}		

		/// <summary>
		/// 뷰의 크기를 구합니다. 값은 mm 단위로 들어온다.
		/// </summary>
		/// <param name="isWidth"> 가로길이를 구하면 true, 세로길이를 구하면 false 입니다. </param>
		/// <returns> mm 단위의 크기 값을 반환합니다. </returns>
		public int GetViewSize(bool isWidth)
		{
			if (showControlProxy == null)
			{
				// With no proxy the size is 0 mm.
				return 0;
			}
			
			return showControlProxy.GetViewSize(isWidth);
		}
				
		/// <summary>
		/// 슬라이드의 GUID 를 반환합니다.
		/// </summary>
		/// <param name="pageIndex">슬라이드의 인덱스.</param>
		/// <returns>슬라이드의 GUID.</returns>
		public string GetPageGuidString(int pageIndex)
		{
			if (showControlProxy == null)
			{
				// With no proxy this returns null and not an empty string.
				return null;
			}
			
			return showControlProxy.GetPageGuidString(pageIndex);
		}
				
		/// <summary>
		/// 시작 슬라이드의 번호를 반환합니다.
		/// </summary>
		/// <returns>시작 슬라이드의 번호.</returns>
		public int GetShowBeginIndex()
		{
			if (showControlProxy == null)
			{
				return 0;
			}
			
			return showControlProxy.GetShowBeginIndex();			
		}

        /// <summary>
        /// 이벤트를 전달합니다.
        /// </summary>
        /// <param name="eventType">이벤트 종류.</param>
        /// <param name="x">x 좌표.</param>
        /// <param name="y">y 좌표.</param>
		public void DispatchEvent(int eventType, int x, int y)
		{
			if (showControlProxy == null)
			{
				// With no proxy the event is dropped without any error.
				return;
			}
			
			showControlProxy.DispatchEvent(eventType, x, y);
		}
	}
}

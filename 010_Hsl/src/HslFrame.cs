using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using SizeF = System.Drawing.SizeF;
using System.ComponentModel;
using System.Windows.Interop;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Manager;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.ProgressDlg;
using Hnc.Office.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Office.Dlg;

using HslAppModule;
using HncOfficeModule;
using HncParameterSetModule;
using Hsl.Controls.Widget;
using Hsl.Define;
using Hsl.Dlg;
using Hsl.Layout;
using Hsl.View;
using ShowType = Hsl.ShowType;
using HslActionID = Hsl.Define.HslDef.HslActionID;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl
{
	public sealed partial class HslFrame : IHslFrameSiteCli
	{
		#region Instance, Event variables
		private HslTranslateWorker translateWorker;
		public bool isForceCloseLastWorkingPopup = false;

		private System.Threading.AutoResetEvent newDocumentEvent;
		private FrameAutomationSite frameAutomationSite = null;
		
		private bool isOleInPlaceActive = false;

		
		private bool isResizingStarted = false;
		private bool isEnterSizeMove = false;
		// 창 닫힘 절차 중 여부
		private bool isClosing = false;
		private bool hasRegisteredPlugin = false;
		#endregion

		#region private Property

		private string FilePath { get; set; }
		#endregion

		#region Properties : Instance, Storyboard

		/// <summary>
		/// 인스턴스 FrameWindow
		/// </summary>
		public FrameWindow FrameWindow { get; private set; }

		public HslFrameProxy FrameProxy { get; private set; }

		public HslLayoutManager LayoutManager { get; private set; }

		public HslWorkspace WorkspaceSite { get; private set; }

		/// <summary>
		/// 로딩 창 표시 결정하는 변수
		/// </summary>
		public bool IsShowLauncher { get; set; }

		///loading 완료후에 값이 세팅된다.
		public bool IsLoaded { get; set; }

		public HslFrameShowManager ShowManager { get; private set; }

		public HslStatusBarState StatusBarState { get; set; }
		private bool PauseIdle { get; set; }

		/// <summary>
		/// Close Event. 종료 이벤트 중일때 true를 반환한다.
		/// </summary>
		private bool IsClosingEvent { get; set; }
		private HslTimerManager TimerManager { get; set; }
		private HslFrameUI FrameUI { get; set; }
		private ContextMenu StatusBarContextMenu { get; set; }
		private int LastWorkingPageIndex { get; set; }
		private ContextMenu PreviewStatusBarContextMenu { get; set; }


		//public class flag is variables..
		public HslPropertyCache PropertyCache { get; set; }

		public HslTranslateWorker TranslateWorker
		{
			get
			{
				// Created lazily on first access. IsBusyTranslateWorker reads the field directly
				// so it does not create a worker just to check.
				if (translateWorker == null) translateWorker = new HslTranslateWorker();
				return translateWorker;
			}
		}
		public HslAutoSave AutoSave { get; private set; }
		public bool IsResizingStarted
		{
			get
			{
				return isResizingStarted;
			}
		}
		public bool IsStartContinuousAction { get; private set; }
		private bool IsLastWorkingInfoPopupOpen { get; set; }

		public bool IsFindAction { get; set; }
		public bool IsSpellingAction { get; set; }

		#endregion

		#region Members : Instance, Storyboard

		/// <summary>
		/// 이전 수정일 팝업
		/// </summary>
		HslLastWorkingInfoPopup LastWorkingInfoPopup = new HslLastWorkingInfoPopup();

		public bool isToolAreaExpanded = true;
		private bool isDefaultNewDoc = true;

		#endregion

		#region Constructor

		public HslFrame()
		{
			IsClosingEvent = false;
			IsShowLauncher = false;
			IsLoaded = false;
			StatusBarState = new HslStatusBarState();
			StatusBarContextMenu = null;
			PreviewStatusBarContextMenu = null;
			IsStartContinuousAction = false;
			IsLastWorkingInfoPopupOpen = false;
			IsFindAction = false;
			AutoSave = null;
			IsSpellingAction = false;
		}
		#endregion

		#region Methods : Instance, Frame

		/// <summary>
		/// Method : FrameWindow Show
		/// </summary>
		/// <param name="isShow">true : show, false : hide</param>
		public void ShowWindow(bool isShow)
		{
			ShowFrame(isShow);
		}

		/// <summary>
		/// Frame의 타이틀바를 활성화 상태로 설정 한다.
		/// </summary>
		public void Activate()
		{
			// A hidden frame is not activated, and its translation session check is not
			// re-enabled.
			if (FrameWindow.IsVisible())
			{
				FrameWindow.Activate();
				HslTranslateManager translateManager = FrameProxy.GetTranslateManager();
				if (translateManager != null)
					translateManager.SetCheckValidSession(true);
			}
		}

		/// <summary>
		/// Frame을 Destroy 한다.
		/// </summary>
		public void Destroy()
		{
			// During an asynchronous close-all, the frame closes immediately. Otherwise the close
			// is queued at Send priority so the current call stack unwinds first.
			if (HslApp.FrameManager.isAsyncAllClose)
			{
				IsClosingEvent = true;
				CloseFrame();
			}
			else
				FrameWindow.Dispatcher.BeginInvoke(new Action(() => { IsClosingEvent = true; CloseFrame(); }), System.Windows.Threading.DispatcherPriority.Send);
		}

		/// <summary>
		/// Method : Layout 초기화
		/// </summary>
		public bool InitLayout(int layoutType, bool isAttach)
		{
			// Layout cannot be built before the Loaded handler has created WorkspaceSite. Calls
			// before that return false.
			if (!IsLoaded) return false;
			if (LayoutManager != null)
			{
				bool isSerialized = LayoutManager.InitLayout(layoutType, WorkspaceSite.Manager);
				if (isAttach)
				{
					AttachLayout(layoutType);
					// A serialized layout is refreshed only after it has been attached to the
					// window.
					if (isSerialized && LayoutManager.RootLayout != null)
						LayoutManager.RootLayout.UpdateLayout();
				}

				if (isSerialized)
					LayoutManager.Serialize(layoutType, false);
				// The last-working popup is queued at Background priority so it is placed after
				// the new layout has been measured. If it opened, the frame is activated so the
				// popup shows in front.
				FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
				{
					if (!isForceCloseLastWorkingPopup)
						PopupLastPageInfo();

					if (FrameWindow != null && LastWorkingInfoPopup != null)
					{
						if (LastWorkingInfoPopup.IsOpen == true)
						{
							FrameWindow.Activate();
						}
					}


				}), System.Windows.Threading.DispatcherPriority.Background);

				
				return isSerialized;
			}
			
			return false;
		}

		public void SetActiveLayout(int layoutType, bool isRTLView)
		{
			// Without a LayoutManager, the previous type equals the requested one. In that case
			// the slideshow-entry branch never runs and the else branch is taken.
			int prevLayoutType = layoutType;
			if (LayoutManager != null)
			{
				prevLayoutType = LayoutManager.GetActiveLayoutType();
				AttachLayout(layoutType);
				LayoutManager.SetActiveLayout(layoutType, isRTLView);
			}
			// Entering slideshow layout (but not re-entering it) saves and closes all workspaces,
			// switches to the preview status-bar menu, hides search, fold and close-document, and
			// forces the tool area expanded.
			if (prevLayoutType != (int)HslActionID.Action_LayoutIndex_Slideshow && layoutType == (int)HslActionID.Action_LayoutIndex_Slideshow)
			{
				FrameWindow.WorkspaceManager.SaveOpeningWorkspacesId();
				FrameWindow.WorkspaceManager.CloseAllWorkspaces();
				if (PreviewStatusBarContextMenu == null)
					PreviewStatusBarContextMenu = HslApp.ControlEngine.ContextMenuManager.Load("IDC_PreviewStatusBar");
				if (FrameWindow.StatusBarPanel != null)
					FrameWindow.StatusBarPanel.SetContextMenu(PreviewStatusBarContextMenu);
				if (FrameWindow.MenuBar != null)
				{
					FrameWindow.MenuBar.SearchVisibility = false;
					FrameWindow.MenuBar.FoldVisibility = false;
					FrameWindow.MenuBar.CloseDocVisibility = false;
				}
				// The previous expansion state is remembered here so leaving the slideshow can
				// collapse the tool area again.
				isToolAreaExpanded = FrameWindow.ToolAreaExpanded;
				if (!isToolAreaExpanded)
					FrameWindow.ToggleToolArea();
			}
			else
			{
				FrameWindow.WorkspaceManager.OpenSavedWorkspace();
				if (StatusBarContextMenu == null)
					StatusBarContextMenu = HslApp.ControlEngine.ContextMenuManager.Load("IDC_StatusBar");
				if (FrameWindow.StatusBarPanel != null)
					FrameWindow.StatusBarPanel.SetContextMenu(StatusBarContextMenu);
				if (FrameWindow.MenuBar != null)
				{
					FrameWindow.MenuBar.SearchVisibility = true;
					FrameWindow.MenuBar.FoldVisibility = true;
					FrameWindow.MenuBar.CloseDocVisibility = true;
				}
				// On leaving the slideshow, the tool area is toggled back only if it was collapsed
				// before entering, as recorded in isToolAreaExpanded.
				if (!isToolAreaExpanded)
				{
					FrameWindow.ToggleToolArea();
					isToolAreaExpanded = true;
				}
			}

			if (FrameUI != null)
				FrameUI.UpdateToolboxTab(layoutType, prevLayoutType);
		}

		// 화면 영역이 바뀔때 하는 일 처리
		public void UpdateLayout(int layoutType, bool isRTLView)
		{
			// A false result from UpdateLayout stops the size update and popup repositioning.
			if (LayoutManager != null)
				if (!LayoutManager.UpdateLayout(layoutType, isRTLView))
					return;

			FrameProxy.UpdateChangedSize();

			//노트,개요,정렬 영역은 화면이 변경될시 팝업의 문서 이동이 방지됨.
			if (FrameWindow != null && LastWorkingInfoPopup.IsOpen == true)
			{
				// Repositioning is deferred to Background priority so the popup anchors to the
				// page after the view has been resized.
				FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
				{
					PopupLastPageInfo();
				}), System.Windows.Threading.DispatcherPriority.Background);
			}
		}

		// 실행창이 활성화 되었음을 알려준다.
		public void SetActiveShowView()
		{
			if (HslApp.Instance.HNetworkServerMessanger != null)
				HslApp.Instance.HNetworkServerMessanger.FrameActivate(this);
		}

		//Thumbnail View의 사이즈를 변경한다.
		public void SetThumbnailViewWidth(int layoutType, int width)
		{
			if (LayoutManager != null)
				LayoutManager.SetThumbnailViewWidth(layoutType, width);
		}

		//Layout을 XML 파일로 Serialize 한다.
		public void SerializeLayout(bool isSave)
		{
			if (LayoutManager != null)
				LayoutManager.Serialize(isSave);
		}

		//저장된 Layout이 존재하는지 체크
		public bool IsRestoreLayout(int layoutType)
		{
			return LayoutManager != null ? LayoutManager.IsRestoreLayout(layoutType) : false;
		}
		public string GetCurrentToolBoxID()
		{
			return FrameWindow.CurrentToolBox.Id;
		}
		//저장된 Layout으로 복구
		public void RestoreLayout(int layoutType)
		{
			if (LayoutManager != null)
				LayoutManager.RestoreLayout(layoutType);
		}

		//Layout 정보를 초기화
		public void ResetLayout(bool isInit)
		{
			if (LayoutManager != null)
				LayoutManager.ResetLayout(isInit);
		}

		//HslNoteTextView에 대한 Show/Hide
		public void ToggleShowHideNoteTextView()
		{
			if (LayoutManager != null)
				LayoutManager.ToggleShowHideNoteTextView();
		}

		/// <summary>
		/// Opening the toolbar subscribes its Closed event and hiding it unsubscribes, so each open
		/// adds at most one handler when calls alternate. Returns false if the toolbar id is not
		/// found.
		/// </summary>
		private bool ShowHideRehearsalToolbar(string toolbarId, bool isShow)
		{
			FloatingToolBar toolbar = FrameWindow.Find(toolbarId) as FloatingToolBar;
			if (toolbar != null)
			{
				if (isShow)
					toolbar.Closed += rehearsalToolbar_Closed;
				else
					toolbar.Closed -= rehearsalToolbar_Closed;
				toolbar.IsOpen = isShow;
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Showing opens only the toolbar for the requested mode. Hiding closes both, because the
		/// caller does not say which one is open. The result is always false.
		/// </summary>
		public bool ShowRehearsalToolbar(bool isShow, bool isRehearsal)
		{
			if (isShow)
			{
				string rehearsalToolbarID = null;
				if (isRehearsal)
					rehearsalToolbarID = "IDC_RehearsalToolbar";
				else
					rehearsalToolbarID = "IDC_RecordSlideShowToolbar";
				ShowHideRehearsalToolbar(rehearsalToolbarID, isShow);
			}
			else
			{
				ShowHideRehearsalToolbar("IDC_RehearsalToolbar", isShow);
				ShowHideRehearsalToolbar("IDC_RecordSlideShowToolbar", isShow);
			}
			return false;
		}
		public bool MoveRehearsalToolbar(int left, int top, bool isRehearsal)
		{
			string rehearsalToolbarID = null;
			if (isRehearsal)
				rehearsalToolbarID = "IDC_RehearsalToolbar";
			else
				rehearsalToolbarID = "IDC_RecordSlideShowToolbar";

			FloatingToolBar rehearsalToolbar = FrameWindow.Find(rehearsalToolbarID) as FloatingToolBar;
			if (rehearsalToolbar != null)
			{
				rehearsalToolbar.Move(left, top);
				return true;
			}
			else
				return false;
		}
		public void UpdateAnimationDlg()
		{
			Dialog dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationAppearEtcDlg");
			if (dialog != null)
				dialog.Update();
			dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationEmphasisEtcDlg");
			if (dialog != null)
				dialog.Update();
			dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationFinishEtcDlg");
			if (dialog != null)
				dialog.Update();
			dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationMovepathEtcDlg");
			if (dialog != null)
				dialog.Update();
		}

		public void NotifyAttachDocTemplate()
		{
			if (FrameProxy != null)
				FrameProxy.InitDocTemplate();
		}

		/// <summary>
		/// 입력된 키 명령을 처리한다.
		/// </summary>
		/// <param name="mode">[in] ShortCutMode 이다. 현재 Frame에 입력된 키가 어디에 대한 short cut인지 결정한다.</param>
		/// <param name="nChar">[in] 현재 입력된 키 가상키 코드</param>
		/// <param name="scanCode">[in] 입력된 키의 하드웨어 스캔 코드.</param>
		/// <returns>true : 단축키 명령 중 처리된 명령이 있으면. false : Shortcut에서 처리된 명령이 없으면 false</returns>
		public bool ProcessShortCut(int mode, int nChar, int scanCode)
		{
			PresentationSource presentationSource = null;

			// Takes the last source in CurrentSources, not the first. If no source exists, the
			// shortcut is reported as unprocessed.
			foreach (PresentationSource source in PresentationSource.CurrentSources)
			{
				presentationSource = source;
			}

			if (presentationSource == null)
				return false;

			KeyEventArgs eventArgs = new KeyEventArgs(System.Windows.Input.Keyboard.PrimaryDevice, presentationSource, 0, KeyInterop.KeyFromVirtualKey(nChar));
			HslApp.Instance.ActionTargetFrame = this;
			ShortCutMode shortCutMode = (ShortCutMode)mode;
			// While an IME is composing, WPF reports ImeProcessed instead of the real key. The
			// scan code is mapped back to a virtual key so the shortcut table can match it.
			if (eventArgs.GetRealKey() == Key.ImeProcessed)
			{
				int virtualKey = NativeMethods.MapVirtualKey((uint)scanCode, NativeMethods.MAPVK_VSC_TO_VK);
				Key key = KeyInterop.KeyFromVirtualKey(virtualKey);

				eventArgs = new KeyEventArgs(System.Windows.Input.Keyboard.PrimaryDevice,
					presentationSource, 0, key);
			}
			// ActionTargetFrame is set only for the duration of this call, so actions run by the
			// shortcut resolve to this frame. It is cleared right afterwards.
			bool result = FrameWindow.ProcessShortCut(eventArgs, shortCutMode, false) != null;
			HslApp.Instance.ActionTargetFrame = null;
			return result;
		}

		/// <summary>
		/// 타이머를 시작한다.
		/// </summary>
		/// <param name="timerKey">[in] 타이머 Key</param>
		/// <param name="period">[in] 반복 Interval</param>
		/// <returns></returns>
		public bool StartTimer(int timerKey, int period)
		{
			HslTimer timer = AddTimer(timerKey, period);
			if (timer == null)
				return false;

			// Only the rehearsal timer key drives UI updates. Other keys get a timer with no
			// handler attached here.
			if (timerKey == (int)HslDef.TimerKey.HSL_TIMERKEY_REHEARSAL)
				timer.ExecuteTimer += ExecuteRehearsalTimer;
			return true;
		}

		/// <summary>
		/// 입력 키에 해당하는 타이머를 종료한다.
		/// </summary>
		/// <param name="timerKey">[in] 타이머 키</param>
		public void StopTimer(int timerKey)
		{
			HslTimer timer = TimerManager.GetTimer(timerKey);
			if (timer != null)
			{
				// The handler is detached before stopping, matching StartTimer, so a restarted
				// rehearsal timer does not fire twice.
				if (timerKey == (int)HslDef.TimerKey.HSL_TIMERKEY_REHEARSAL)
					timer.ExecuteTimer -= ExecuteRehearsalTimer;
				timer.Stop();
			}
		}
		//SlideShow Preview View를 생성한다.
		public void CreateShowPreview(bool bRTL, bool bFixed)
		{
			if (ShowManager != null)
				ShowManager.CreateShowPreview(bRTL, bFixed);
		}
		//SlideShow Preview View를 삭제한다.
		public void DestroyShowPreview()
		{
			if (ShowManager != null)
				ShowManager.DestroyShowPreview();
		}
		//SlideShow 발표자 보기를 생성한다.
		public void CreatePresentator(bool isRTLView)
		{
			if (ShowManager != null)
				ShowManager.CreatePresentator(isRTLView);
		}
		//SlideShow 발표자 보기를 삭제한다..
		public void DestroyPresentator()
		{
			if (ShowManager != null)
				ShowManager.DestroyPresentator();
		}
		//SlideShow 발표자 보기에 대한 보기 영역을 수정한다.
		public IntPtr ShowPresenterFrame(int left, int top, int right, int bottom)
		{
			if (ShowManager == null)
				return (IntPtr)0;

			IntPtr hWnd = ShowManager.ShowPresenterFrame(left, top, right, bottom);

			return hWnd;
		}
		//SlideShow 발표자 보기에 대한 Handler
		public Presenter.Presenter GetPresenter()
		{
			if (ShowManager == null)
				return null;
			return ShowManager.Presenter;
		}
		public ShowType.WebShowType GetWebShowType()
		{
			if (ShowManager == null)
				return null;
			return ShowManager.WebShowType;
		}
		public void CreateWebShowFrame(int showMode, int left, int top, int right, int bottom)
		{
			if (ShowManager != null)
				ShowManager.CreateWebShowType(showMode, 
					left, top, right, bottom);
		}
		public void DestroyWebShowFrame()
		{
			if (ShowManager != null)
				ShowManager.DestroyWebShowType();
		}
		public void SetWebShowFrameCaption(string caption)
		{
			if (ShowManager != null)
				ShowManager.SetWebShowTypeCaption(caption);
		}
		//슬라이드 쇼를 실행한다.
		public IntPtr ExecuteRunShow(int showMode, IntPtr hParent, int nTitleBarSize)
		{
			if (FrameProxy == null)
				return (IntPtr)0;

			return FrameProxy.ExecuteRunShow(showMode, hParent, nTitleBarSize);
		}
		public void UpdatePresenterLayout()
		{
			if (FrameProxy == null)
				return;

			FrameProxy.UpdatePresenterLayout();
		}
		public void ExecuteShowFinishByDispatcher()
		{
			if (FrameWindow != null)
			{
				FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
				{
					ExecuteAction((int)HslDef.HslActionID.Action_ShowFinish);
				}), System.Windows.Threading.DispatcherPriority.Background);

			}
		}

		/// <summary>
		/// Frame의 Context 메뉴가 열려 있는지의 Flag를 확인.
		/// </summary>
		/// <returns>true : Context 메뉴가 열려 있음. false : 메뉴가 열려 있지 않음.</returns>
		public bool IsShowContextMenu()
		{
			return HslApp.ContextMenuManager.IsOpenedContextMenu();
		}
		public bool IsOpenAnimationDialog()
		{
			Dialog dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationAppearEtcDlg");
			if (dialog != null)
				return true;
			dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationEmphasisEtcDlg");
			if (dialog != null)
				return true;
			dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationFinishEtcDlg");
			if (dialog != null)
				return true;
			dialog = HslApp.ControlEngine.DlgManager.GetModeless("AnimationMovepathEtcDlg");
			if (dialog != null)
				return true;
			return false;
		}

		//도구상자 Tab 컨트롤의 오브젝트 관련된 부분을 Update한다.
		public void UpdateToolboxObjectTab(int type, int showTabs, bool isSelect)
		{
			if (FrameUI != null)
				FrameUI.UpdateToolboxObjectTab(type, showTabs, isSelect);
			var objectPropertyWorkspaceItem =
								FrameWindow.WorkspaceManager.Find("IDC_ObjectProperty") as WorkspaceItem;
			if (objectPropertyWorkspaceItem != null && objectPropertyWorkspaceItem.Workspace != null)
			{
				ObjectPropertyWS objectProperty = objectPropertyWorkspaceItem as ObjectPropertyWS;
				if (objectProperty != null)
					objectProperty.UpdateItem(GetSelectShapeCount(), IsInk());
			}
		}
		/// <summary>
		/// 현재 Frame의 Caption Text를 Return 한다.
		/// </summary>
		public string GetCaptionText()
		{
			if (FrameWindow != null)
				return FrameWindow.Title;
			return string.Empty;
		}
		public void SetCaption(string caption)
		{
			if (FrameWindow != null)
				FrameWindow.Title = caption;
		}
		public void SetAppCaption(string caption)
		{
			if (FrameWindow != null)
				FrameWindow.AppTitle = caption;
		}
		public void SetFocusNextView()
		{
			if (LayoutManager != null)
				LayoutManager.SetFocusNextView();
		}
		public void SetFocusPrevView()
		{
			if (LayoutManager != null)
				LayoutManager.SetFocusPrevView();
		}
		public void CloseLastWorkingPopup()
		{
			ClosePopupLastWorkingInfo();
		}

		public string GetFrameId()
		{
			if (FrameWindow == null)
				return string.Empty;

			return FrameWindow.Id;
		}

		public void ProgressStatus(int value, string text)
		{
			ProgressBarHwndHostWidget.ProgressStatus(FrameWindow, value, text);
		}

		public bool IsBusyTranslateWorker()
		{
			if (translateWorker == null)
				return false;

			return translateWorker.IsBusy;
		}

		public void ResetPropertyCache()
		{
			PropertyCache.ResetPropertyCache();
		}
		public void ResetBackgroundPropertyCache()
		{
			PropertyCache.ResetBackgroundPropertyCache();
		}

		public void UpdateTranslateData(int shapeID)
		{
			if (FrameWindow == null)
				return;
			// Queued at Send priority, and FrameProxy is checked again inside the callback because
			// the frame may close before the callback runs.
			FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
			{
				if (FrameProxy == null)
					return;
				HslTranslateManager manager = FrameProxy.GetTranslateManager();
				if (manager == null)
					return;
				manager.UpdateData(shapeID);
			}), System.Windows.Threading.DispatcherPriority.Send);
		}

		public bool IsValidActivePrinter()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsValidActivePrinter();
		}
		#endregion

		#region Event Handler

		private void frameWindow_Loaded(FrameWindow frame)
		{
			if (FrameProxy != null)
				FrameProxy.SetWindowHandle(frame.GetWindowHandle());

			// Order matters: the workspace site must be attached to the workspace manager before
			// IsLoaded is set, because InitLayout uses WorkspaceSite.Manager.
			FrameUI = new HslFrameUI(frame);
			HslWorkspaceManager wsm = FrameProxy.GetWorkspaceManager();
			WorkspaceSite = new HslWorkspace(this);
			wsm.SetSite(WorkspaceSite);

			IsLoaded = true;
			StatusBarContextMenu = HslApp.ControlEngine.ContextMenuManager.LazyLoad("IDC_StatusBar");
			if (FrameWindow.StatusBarPanel != null)
				FrameWindow.StatusBarPanel.SetContextMenu(StatusBarContextMenu);
			ProgressBarHwndHostWidget.CreateStatusProgressBar(FrameWindow);

			//launcher가 없으면 document를 open시킨다.
			if (!IsShowLauncher)
			{
				FrameProxy.SetLoaded(true);
				InitFrameLayout(false);
			}
			// The startup mutex is released only once, by the first frame to load. It is set to
			// null afterwards so later frames skip this.
			if (HslAppMain.FrameMutex != null)
			{
				HslAppMain.FrameMutex.ReleaseMutex();
				HslAppMain.FrameMutex.Dispose();
				HslAppMain.FrameMutex = null;
			}

			if (FrameWindow != null && FrameWindow.WorkspaceManager != null)
			{
				FrameWindow.WorkspaceManager.LoadSerializedWorkspace();
			}

			// The chat bot workspace is checked after workspaces are deserialized.
			frame.WorkspaceManager.IsDisableWorkspace("IDC_ChatBot");

			RegisterPluginModule();
		}

		private void FrameWindow_PreviewMouseMove(object sender, MouseEventArgs e)
		{
			if (AutoSave != null)
				AutoSave.ResetIdle();
		}

		private void FrameWindow_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (AutoSave != null)
				AutoSave.ResetIdle();
			StopPreviewShow();
		}

		// PostProcessInput 에 대한 처리 - ex. 슬라이드 포인트 지정 메뉴 구현
		// MSDN WindowKB 예제 참조 - Handling the PostProcessInput event
		private void FrameWindow_PostProcessInput(object sender, InputEventArgs e)
		{
			IntPtr activeShowWindow = FrameProxy.GetActiveShowView();

			// Input is forwarded only while a show view is active. Otherwise WPF handles it
			// normally.
			if (activeShowWindow != IntPtr.Zero)
			{
				int msg = 0;

				// Mouse move is deliberately left without a message. Only right-button down and up
				// are forwarded, so msg stays 0 and the event stays unhandled.
				if (e.RoutedEvent == Mouse.MouseMoveEvent)
				{
				}
				else if (e.RoutedEvent == Mouse.MouseDownEvent)
				{
					if (((MouseButtonEventArgs)e).ChangedButton == MouseButton.Right)
						msg = NativeMethods.WM_RBUTTONDOWN;
				}
				else if (e.RoutedEvent == Mouse.MouseUpEvent)
				{
					if (((MouseButtonEventArgs)e).ChangedButton == MouseButton.Right)
						msg = NativeMethods.WM_RBUTTONUP;
				}

				if (msg != 0)
				{
					Point mousePoint = System.Windows.Input.Mouse.GetPosition(null);
					// DPI Awareness(설정) 상태에서 FrameWindow가 우회 상태(설정 해지,미설정)와 맞지 않아 처리되지 않는 문제 우회
					mousePoint.X = CoordinateUtil.DipToPixel(mousePoint.X, true);
					mousePoint.Y = CoordinateUtil.DipToPixel(mousePoint.Y, false);

					// Packs the pixel position into lParam as Win32 mouse messages expect: Y in
					// the high word and X in the low word. For example, X=300 and Y=200 gives (200
					// << 16) | 300 = 0x00C8012C. The & 0xffff applies only to X, because & binds
					// tighter than |.
					NativeMethods.SendMessage(activeShowWindow, msg, 0, ((int)mousePoint.Y) << 16 | ((int)mousePoint.X) & 0xffff);

					e.Handled = true;
				}
			}
		}

		// PostProcessInput 이 처리되는 창에 대한 처리
		// MSDN WindowKB 예제 참조 - Handling the PostProcessInput event
		private bool FrameWindow_IsPostProcessInputWnd(IntPtr hWnd)
		{
			System.Text.StringBuilder className = new System.Text.StringBuilder(1024);
			NativeMethods.GetClassName(hWnd, className, 1024);

			if (className.ToString() == "CHslCommentWnd")
			{
				return true;
			}

			return false;
		}

		private void frameWindow_KeyDown(object sender, KeyEventArgs e)
		{
			if (FrameProxy == null)
				return;

			int shortCutMode = -1;
			// Only the document view host and the thumbnail controls use the view-specific
			// shortcut mode. Any other focused element gets Global shortcuts.
			if (IsFocusView(e.OriginalSource))
			{
				shortCutMode = FrameProxy.GetShortCutMode();
			}
			else
			{
				shortCutMode = (int)ShortCutMode.Global;
			}

			// -1 from GetShortCutMode means no view mode applies, so the key is treated as NameBox
			// input.
			if (shortCutMode == -1)
			{
				e.Handled = FrameWindow.ProcessShortCut(e, ShortCutMode.NameBox, true) != null;
				return;
			}

			// Show, CommentView and Global modes process shortcuts without IMM. Every other mode
			// passes isUseImm = true.
			bool isUseImm = true;
			switch ((ShortCutMode)shortCutMode)
			{
				case ShortCutMode.Show:
				case ShortCutMode.CommentView:
				case ShortCutMode.Global:
					isUseImm = false;
					break;
				default:
					break;
			}

			if (e.Key == Key.ImeProcessed)
			{
				#region 한글 입력시 Shortcut 오류를 보완하기 위한 코드 삽입
				// IME 입력 상태에서는 아래 조합키에 대해서는 처리 되면 안된다.
				if ((((byte)Keyboard.GetKeyStates(Key.LeftCtrl) & 1)  
						+ ((byte)Keyboard.GetKeyStates(Key.RightCtrl) & 1) 
						+ ((byte)Keyboard.GetKeyStates(Key.LeftAlt) & 1)  
						+ ((byte)Keyboard.GetKeyStates(Key.RightAlt) & 1) 
						+ ((byte)Keyboard.GetKeyStates(Key.LeftShift) & 1) 
						+ ((byte)Keyboard.GetKeyStates(Key.RightShift) & 1)) == 0)
				{
					// IME 입력 상태에서 실제 입력된 키를 구한다.
					Key realKey = KeyInterop.KeyFromVirtualKey((int)NativeMethods.ImmGetVirtualKey(
						FrameWindow.GetWindowHandle()));

					// Editing and navigation keys return without setting Handled, so the IME and
					// the editor receive them instead of the shortcut table.
					if (realKey == Key.Return 	// Editing 처리키 제거.
						|| realKey == Key.Enter
						|| realKey == Key.Escape 
						|| realKey == Key.Back 
						|| realKey == Key.Insert
						|| realKey == Key.Delete 
						|| realKey == Key.Home 
						|| realKey == Key.End
						|| realKey == Key.PageUp 
						|| realKey == Key.PageDown
						|| realKey == Key.Left 
						|| realKey == Key.Right
						|| realKey == Key.Down 
						|| realKey == Key.Up
						)
						return;

					PresentationSource presentationSource = null;

					foreach (PresentationSource source in PresentationSource.CurrentSources)
					{
						presentationSource = source;
					}

					if (presentationSource == null)
						return; 

					KeyEventArgs imeEventArgs = new KeyEventArgs(System.Windows.Input.Keyboard.PrimaryDevice,
						presentationSource, 0, realKey);
					e.Handled = FrameWindow.ProcessShortCut(imeEventArgs, (ShortCutMode)shortCutMode, true) != null;

					return;
				}

				// With a modifier held, only SelectedUIGroup mode resolves the real key through
				// IMM. Other modes fall through to the generic call below with ImeProcessed as the
				// key.
				if (shortCutMode == (int)ShortCutMode.SelectedUIGroup)
				{
					Key realKey = KeyInterop.KeyFromVirtualKey((int)NativeMethods.ImmGetVirtualKey(
						FrameWindow.GetWindowHandle()));

					PresentationSource presentationSource = null;

					foreach (PresentationSource source in PresentationSource.CurrentSources)
					{
						presentationSource = source;
					}

					if (presentationSource == null)
						return;

					KeyEventArgs imeEventArgs = new KeyEventArgs(System.Windows.Input.Keyboard.PrimaryDevice,
						presentationSource, 0, realKey);
					e.Handled = FrameWindow.ProcessShortCut(imeEventArgs, (ShortCutMode)shortCutMode, true) != null;
					return;
				}
				#endregion
			}

			// This runs for every key not already processed by the IME branches above.
			e.Handled = FrameWindow.ProcessShortCut(e, (ShortCutMode)shortCutMode, isUseImm) != null;

		}


		/// <summary>
		/// Teardown of every per-frame resource. After this, FrameWindow is null and the frame is
		/// no longer registered with the app.
		/// </summary>
		private void frameWindow_Closed(FrameWindow frame)
		{
			if (frameAutomationSite != null)
			{
				frameAutomationSite.Dispose();
				frameAutomationSite = null;
			}

			// Handlers are detached before the owned objects below are disposed, so late window
			// events do not reach disposed members.
			UnregisterEvent();

			if (AutoSave != null)
			{
				AutoSave.Dispose();
				AutoSave = null;
			}

			if (FrameUI != null)
			{
				FrameUI.Dispose();
				FrameUI = null;
			}

			// The status bar layout is persisted only when the last frame closes, so closing one
			// of several windows does not overwrite it.
			if (HslApp.Instance.GetFrameCount() == 1)
				StatusBarState.SaveStatusBarState();
			StatusBarState = null;

			if (LastWorkingInfoPopup != null)
			{
				ClosePopupLastWorkingInfo();
				LastWorkingInfoPopup.Dispose();
				LastWorkingInfoPopup = null;
			}
			if (StatusBarContextMenu != null)
			{
				StatusBarContextMenu.Dispose();
				StatusBarContextMenu = null;
			}
			if (PreviewStatusBarContextMenu != null)
			{
				PreviewStatusBarContextMenu.Dispose();
				PreviewStatusBarContextMenu = null;
			}

			if (TimerManager != null)
			{
				TimerManager.Dispose();
				TimerManager = null;
			}
			if (ShowManager != null)
			{
				ShowManager.Dispose();
				ShowManager = null;
			}
			if (LayoutManager != null)
			{
				LayoutManager.CloseLayout();
				LayoutManager = null;
			}

			if (translateWorker != null)
			{
				translateWorker.Dispose();
				translateWorker = null;
			}

			if (PropertyCache != null)
			{
				PropertyCache.Dispose();
				PropertyCache = null;
			}

			HslAppProxy AppProxy = HslApp.Instance.AppProxy;
			if (AppProxy != null)
				AppProxy.DestroyFrame(FrameProxy);

			//FrameProxy가 Dispose된 이후에 AppProxy에서 FrameProxy에 접근하므로, AppProxy를 먼저 처리해준다.
			if (FrameProxy !=null)
			{
				FrameProxy.Dispose();
				FrameProxy = null;
			}

			if (WorkspaceSite != null)
			{
				WorkspaceSite.Dispose();
				WorkspaceSite = null;
			}

			HslApp.Instance.RemoveFrame(this);
			FrameWindow = null;
		}

		private void frameWindow_Activated(FrameWindow frame)
		{
			// While OLE in-place editing is active, activation is not reported to the app as a
			// frame change.
			if (FrameWindow.IsOleInPlace)
				return;
			HslAppProxy AppProxy = HslApp.Instance.AppProxy;
			if (AppProxy != null)
				AppProxy.SetActiveFrame(FrameProxy);

			if (!IsFindAction && !IsSpellingAction)
			{
				HslMarker marker = GetMarker();
				if (marker != null && marker.IsTextEditing()) // Text 에디팅 중이면 포커스 설정.
				{
					// Focus is restored at Send priority, and only if this frame is still current
					// when the callback runs.
					FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
					{
						if (HslApp.ControlEngine.FrameSite.CurrentFrame == FrameWindow &&
							FrameProxy != null)
							FrameProxy.SetFocusMainView();
					}), System.Windows.Threading.DispatcherPriority.Send);
				}
			}
			if (HslApp.Instance.HNetworkServerMessanger != null)
				HslApp.Instance.HNetworkServerMessanger.FrameActivate(this);
			// The popup is hidden on deactivation, and reopened here only if it was open when the
			// frame lost focus.
			if (LastWorkingInfoPopup != null)
			{
				if (IsLastWorkingInfoPopupOpen)
				{
					LastWorkingInfoPopup.IsOpen = true;
				}
			}

			// The spelling dialog is reset on activation unless a spelling action is in progress.
			if (!IsSpellingAction)
				ResetSpellingDlg();

			// The view-changed update runs on every non-OLE activation so command states follow
			// the active frame.
			HslApp.Framework.Update((int)Hnc.Controls.ActionID.Update_ViewChanged);
		}

		private void FrameWindow_Deactivated(FrameWindow frame)
		{
			if (LastWorkingInfoPopup != null)
			{
				LastWorkingInfoPopup.IsOpen = false;
			}
		}

		private void frameWindow_Drop(object sender, DragEventArgs e)
		{
			if (FrameWindow != null)
				FrameWindow.Activate();
			// Only file-list drops are handled. Other data, or an empty list, leaves the launcher
			// open and does nothing.
			string[] fileNames=null;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				fileNames = e.Data.GetData(DataFormats.FileDrop, true) as string[];
			}

			if (fileNames==null || fileNames.Length==0)
			{
				return;
			}
			if (HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher != null)
				HslApp.ControlEngine.FrameSite.CurrentFrame.Launcher.Close();
			HslDropFile.DropFiles(this, fileNames);
		}

		/// <summary>
		/// A close started by Destroy sets IsClosingEvent. That close skips the dirty-document
		/// check once, and the flag resets so a later user close is checked again.
		/// </summary>
		private void frameWindow_Closing(object sender, CancelEventArgs e)
		{
			if (IsClosingEvent)
			{
				IsClosingEvent = false;
				return;
			}
			else
				isClosing = true;

			if (!HslApp.Instance.FrameEngine.IsInitialized)
				return;

			// Idle processing is paused while the close prompt runs, so LayoutManager.OnIdle does
			// not act on a document that may be closing.
			PauseIdle = true;
			// Mode 0 asks the app to check the dirty flag. A false result means the user refused
			// or saving failed, so the window stays open.
			if (!HslApp.Instance.AppProxy.CloseDocument(FrameProxy, 0/*Check dirty flag*/, 0))
			{
				e.Cancel = true;
				isClosing = false;
			}
			PauseIdle = false;
		}
		/// <summary>
		/// 이 이벤트가 호출되는 것은 마지막 닫힘 이벤트 처리에 대한 부분을 FrameWindow가 
		/// last frame + terminated 일때에만 FrameWindow_Closed() -> AppDestroyFrame, SDI
		/// </summary>
		private void frameWindow_DocumentClosing(object sender, RoutedEventArgs e)
		{
			ClosePopupLastWorkingInfo();
			isForceCloseLastWorkingPopup = false;
			PauseIdle = true;
			// Mode 2 frees all document resources. The user catalog is cleared only when the close
			// succeeded.
			if (HslApp.Instance.AppProxy.CloseDocument(FrameProxy, 2 /*Free resource all*/, 0))
			{
				//문서가 정상적으로 닫힌 경우 사용자 카탈로그WS를 클리어 한다.
				UserCatalogWS_Init();
			}
			PauseIdle = false;
		}
		/// <summary>
		/// Title Tap 영역의 컨트롤에서 닫기 버튼을 눌러지는 경우,
		/// MenuTabXmlModel.cs에 중지,취소 정보를 처리한다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		private void frameWindow_MenuTabClosed(object sender, MenuTabClosingEventArgs args)
		{
			if (!IsLoaded) return;
			string actionName = null;
			// Only the first closed tab id is considered. Unknown ids run no action.
			switch(args.ClosingMenuTabIds[0])
			{
				case "IDC_Preview" :
					actionName = "PreviewClose";
					break;
				case "IDC_SlideMaster" :
					actionName = "CloseMaster";
					break;
				case "IDC_NoteMaster" :
					actionName = "CloseMaster";
					break;
				case "IDC_HandoutMaster" :
					actionName = "CloseMaster";
					break;
			}
			if (!string.IsNullOrEmpty(actionName))
			{
				Command cmd = HslApp.CommandManager.GetCommand(actionName);
				HslApp.ActorManager.Run(cmd, null);
			}
		}

		/// <summary>
		/// Window procedure hook for the frame. It returns zero for every message, and only
		/// WM_MYCOMMAND can set handled, so all other messages still reach default processing.
		/// </summary>
		private IntPtr FrameWindow_WindowMessageProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// HslAppMain.cs, other process at one document file open request
			if (msg == HslAppMain.UM_FILE_OPEN)
			{
				// A zero lParam is passed on as 0 instead of being converted, so the receiver
				// always gets a 64-bit value.
				HslApp.Instance.AppMain.OpenFromOtherInstance(lParam != IntPtr.Zero ? lParam.ToInt64() : 0);
				return IntPtr.Zero;
			}

			// 컨텍스트 매뉴 메세지 검사
			if ((msg >= 0x0100 && msg <= 0x0108) || (msg > 0x0200 && msg <= 0x020e))
			{
				ClosePopupLastWorkingInfo();
			}

			switch(msg)
			{
				case NativeMethods.WM_MYCOMMAND://0x0111:
				{
					// 단축키 처리
					int LoWord = wParam.ToInt32()<<16>>16;
					if (LoWord == 24064)
					{
						if (LayoutManager.CloseActiveObject())
						{
							handled = true;
						}
					}
					break;
				}
				case NativeMethods.WM_MYCREATEVIDEO:
					{
						string szPath = HslBasePath.GetFilePath((int)HslBasePath.BasePath.eEtc);
						// The path has the form base + "Video" + wParam + lParam + ".avi". For
						// example, wParam 3 and lParam 7 give Video37.avi.
						szPath = string.Format("{0}Video{1}{2}.avi", szPath, wParam.ToString(), lParam.ToString());
						HncParameterSet set_ = new HncParameterSet((int)HncParameterSet.SET_ID.SET_VIDEO_SAVE_AVI);
						set_.SetString((int)HncParameterSet.SET_DATA_ID.SDI_Data, szPath);
						ExecuteSetAction((int)HslActionID.Action_VideoCreate, set_);
						break;
					}
				case NativeMethods.WM_MYSETPROPERTY:
					{
						// The movie dialog runs on the stored parameter set. Any dialog result
						// other than 1 disposes the action without executing it.
						HncParameterSet data_ = (HncParameterSet)HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_CREATE_MOVIE);
						HncAction action_ = CreateAction((int)HslActionID.Action_HelpCreateMovieAudioCapturing);
						if (action_ != null)
						{
							action_.GetDefault(data_);

							if (action_.PopupDlg(data_) != 1)
							{
								action_.Dispose();
								break;
							}

							action_.Execute(data_);
							action_.Dispose();
						}
						break;
					}
				case NativeMethods.WM_CATCH_CAPTURING_ERROR:
					{
						Hnc.Controls.MessageBox.Show(HslApp.ControlEngine, HslApp.StringManager.GetString("IDS_CreateMovieAudioCaptureError"),
								   HslApp.StringManager.GetString("IDS_CreateMovieDialogTitle"),
								   Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Warning);
						break;
					}
					
				case NativeMethods.WM_ENTERSIZEMOVE:
					{
						OnEnterSizeMove(this);
						isEnterSizeMove = true;
						break;
					}
				case NativeMethods.WM_EXITSIZEMOVE:
					{
						// ResizingCompleted runs only if a resize actually started, so a pure move
						// does not trigger it.
						ResizingCompletedWindow(this);
						isEnterSizeMove = false;
						break;
					}

			}
			return (IntPtr)0;
		}

		private void UserCatalogWS_Init()
		{
			//Rev.9569, 종료시 카탈로그 WS가 열려 있는 page의 정보를 가져 오지 못해서 exception 발생.
			//사용자 카탈로그WS가 보여지느냐에 따라 메시지 처리
			Hnc.Controls.Panels.Linear userCatalogWSLinear =
				HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Hnc.Controls.Panels.Linear;

			if (userCatalogWSLinear != null)
			{
				if (GetUIHelper() == null)
					return;

				GetUIHelper().UserCatalogClear(userCatalogWSLinear.GetHashCode());

				if (WorkspaceSite.IsVisible((int)HslDef.HslActionID.Action_UserCatalogWorkspace))
					HslApp.ActorManager.Run("UserCatalogWorkspace");
			}
		}

		/// <summary>
		/// ResizingStarted, ResizingCompleted, ResizingDelta 3개의 이벤트를 모두 처리해야 서로 선후관계에 맞게 이벤트를 처리할 수 있다.
		/// </summary>
		private void FrameWindow_SizeChanged(object sender, SizeChangedEventArgs e)
		{
			// Any size change stops a running preview show.
			StopPreviewShow();
			// A resize is treated as started only inside a size/move loop, and only on the first
			// size change of that loop. Later changes in the loop become deltas.
			if (isEnterSizeMove)
			{
				if (!isResizingStarted)
				{
					ResizingStartedWindow(this);
				}
			}
			if (FrameProxy != null)
				FrameProxy.UpdateChangedSize();
			UpdateLastWorkingInfoPopupPosition();
			if (isResizingStarted && LayoutManager != null)
			{
				LayoutManager.ResizingDelta();
			}
		}

		private void frameWindow_MenuTabChanged(object sender, EventArgs e)
		{
			FrameProxy.OnMenuTabChanged();
		}
		/// <summary>
		/// frameWindow 에 포커싱이 들어벼렸을때 사용자의 편집영역으로 강제 포커싱 시킨다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FrameWindow_FocusedOnEditingView(object sender, RoutedEventArgs e)
		{

			// A null event argument combined with focus in the comment view leaves focus where it
			// is.
			if(e == null && FrameProxy != null && FrameProxy.IsFocusCommentView())
			{
				return;
			}
			SetFocusActiveView();
			ClosePopupLastWorkingInfo();
		}

		private void FrameWindow_PreviewMouseDown(object sender, MouseEventArgs e)
		{
			// A mouse press stops the preview show. If the press lands on the timeline play
			// button, the button is marked pressed so the same click can restart playback.
			bool isStopShow = StopPreviewShow();
			//프리뷰가 작동중이던 상황이었다면 마우스로 인해 작동을 멈췄던
			//점을 고려해서 재생/중지 버튼을 눌러서 재생이 가능하도록 한다.
			if (isStopShow)
			{
				WorkspaceItem animationWorkspaceItem =
							FrameWindow.WorkspaceManager.Find("IDC_Animation") as WorkspaceItem;
				if (animationWorkspaceItem != null &&
					animationWorkspaceItem.Workspace != null &&
					animationWorkspaceItem.Visibility == AttrType.Visibility.Show)
				{
					HslAnimationTimelineList timeline = animationWorkspaceItem.Find("TimeLine_ME", true) as HslAnimationTimelineList;
					Button playButton = timeline.GetPlayButton();
					if (playButton != null)
					{
						Point mousePoint = e.GetPosition(playButton.GetNativeImpl() as IInputElement);
						// The hit test treats the right and bottom edges as exclusive.
						if (mousePoint.X >= 0 &&
							mousePoint.X < playButton.ActualWidth &&
							mousePoint.Y >= 0 &&
							mousePoint.Y < playButton.ActualHeight)
						{
							timeline.IsPlayButtonPressed = true;
						}
					}
				}
			}
		}

		// 창 위치 변경에 따른 이벤트 처리
		private void FrameWindow_LocationChanged(object sender, EventArgs e)
		{
			if (FrameProxy != null)
				FrameProxy.UpdateChangedPosition();
			UpdateLastWorkingInfoPopupPosition();
		}

		private void FrameWindow_SearchTextChanged(object sender, string e)
		{
			HncParameterSet set = new HncParameterSet((int)HslDef.HslActionParameter.QUICK_SEARCH);
			set.SetString((int)HslDef.HslActionParameter.HPI_TOOLBAR_SEARCH_TEXT, e);
			set.SetUInt((int)HslDef.HslActionParameter.HPI_TOOLBAR_SEARCH_MODE, (int)HslDef.HslQuickSearchMode.Call, 0);
			ExecuteSetAction((int)HslDef.HslActionID.Action_QuickSearch, set);
			if (FrameWindow.MenuBar != null)
				FrameWindow.MenuBar.MoveFocusQuickSearchEdit();
		}

		/// <summary>
		///  if ole client is active, start in-place edit process, FrameWindow's sizeframe overrays the ole client's frame
		///  so my requirement is that hook the cmdbar or at-least put the cmdbar inside and then host the UIElement
		///  in the visual tree.
		///  note that the workspace may have to be attached to left/top.... etc.
		/// </summary>
		private void FrameWindow_ActiveOleInPlaceChanged(bool active)
		{
			// Activating detaches the layout without clearing it and hands the root layout to the
			// OLE host. Deactivating puts the same root layout back as the window view.
			if (active)
			{
				// OLE inplace editing
				DetachLayout(false);
				FrameWindow.SetOleInPlaceUIElement(active, LayoutManager.RootLayout);
			}
			else
			{
				FrameWindow.SetOleInPlaceUIElement(active, null);
				FrameWindow.View = LayoutManager.RootLayout;
			}

			isOleInPlaceActive = active;
		}
		#endregion

		#region IHslFrameSiteCli Members

		//Layout Manager에서 Timer를 사용하기 위한 부분.
		public void OnIdle()
		{
			if (PauseIdle)
				return;
			if (LayoutManager != null)
				LayoutManager.OnIdle();
		}

		public void Init()
		{
			if (LayoutManager != null)
				LayoutManager.Init(FrameProxy);
		}

		#endregion

		#region IHslFrameSite Members

		/// <summary>
		/// 새 Frame 창 생성,FrameProxy의 상태를 보고 Frame을 생성 설정한다.
		/// </summary>
		public void CreateNewFrame()
		{
			var AppProxy = HslApp.Instance.AppProxy;
			// Splash progress advances 75, 80 and 85 through frame creation. ShowFrame then
			// reaches 90 and 100.
			HslAppMain.UpdateSplashProgress(75);

			frameAutomationSite = new FrameAutomationSite();
			if (AppProxy != null)
			{
				// All per-frame managers are created only when an AppProxy exists. Without one,
				// FrameProxy and LayoutManager stay null and most methods return their defaults.
				FrameProxy = AppProxy.CreateNewFrame();
				//Init All components..............................................
				FrameProxy.SetFrameSite(this, (HncOfficeModule.IFrameAutomationSiteCli)frameAutomationSite);
				LayoutManager = new HslLayoutManager(FrameProxy);
				TimerManager = new HslTimerManager();
				ShowManager = new HslFrameShowManager(this);
				PropertyCache = new HslPropertyCache();
			}
			HslAppMain.UpdateSplashProgress(80);

			// The window is created after the proxy, so the handle can be passed to the proxy
			// right away.
			FrameWindow = HslApp.FrameManager.CreateFrame(frameWindow_Closed, false, true, true);

			HslAppMain.UpdateSplashProgress(85);
			FrameWindow.AppTitle = HslApp.ControlEngine.StringManager.GetString("IDS_TASKTITLE");
			frameAutomationSite.FrameWindow = FrameWindow;

			if (FrameProxy != null)
				FrameProxy.SetWindowHandle(FrameWindow.GetWindowHandle());
			FrameWindow.OleClientAppIconPath = "hshow.ico";
			RegisterEvent();
		}
		public void CreateFrame(string filePath)
		{
			// The path is stored before frame creation. It is not passed to CreateNewFrame.
			FilePath = filePath;
			CreateNewFrame();
		}

		/// <summary>
		/// FrameWindow ShowWindow method
		/// </summary>
		/// <param name="isShow">true : is Show, false : is Hide</param>
		public void ShowFrame(bool isShow)
		{
			if (FrameWindow == null)
				return;

			if (isShow)
			{
				#region Show

				if (IsShowLauncher)
				{
					if (FrameWindow.Launcher != null)
					{
						if (!FrameWindow.Launcher.IsShow())
						{	
							HslAppMain.UpdateSplashProgress(100);

							FrameWindow.Launcher.Show(null, true);
						}

						// The handler runs when the launcher closes. If the user did not open a
						// file, it creates a default document, then builds the layout at
						// Background priority. A handler is added on every call to this branch.
						FrameWindow.Launcher.Closed += (sender, e) =>
						{
							FrameProxy.SetLoaded(true);
							IsShowLauncher = false;

							if (!IsAttachDocument())
								HslFileManager.Instance.NewDocument(true);

							FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
							{
								InitFrameLayout(false);

							}), System.Windows.Threading.DispatcherPriority.Background);
						};
					}
					else
					{
						FrameProxy.SetLoaded(true);
						IsShowLauncher = false;

						if (!IsAttachDocument())
							HslFileManager.Instance.NewDocument(true);
					}
				}

				// 안드 빌드에서 Show()되기 전에 Progress 0으로 사용자에게 보이는것을 방지하기 위해 Show 직전에 설정하는 것으로 변경
				HslAppMain.UpdateSplashProgress(90);
				// A minimized visible frame is restored before Show, so bringing it forward does
				// not leave it iconic.
				if (FrameWindow.IsVisible() &&
					FrameWindow.WindowState == System.Windows.WindowState.Minimized)
					FrameWindow.WindowState = System.Windows.WindowState.Normal;

				HslAppMain.UpdateSplashProgress(100);
				FrameWindow.Show();

				// Status Bar의 Progress Bar는 Layout 변경이 존재하므로 Normal 우선순위에 비동기로 호출해야 정상적으로 Layout 변경이 된다.
				FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
					{
						ProgressBarHwndHostWidget.EnableStatusProgressBar(FrameWindow, true);
					}), System.Windows.Threading.DispatcherPriority.Normal);


				#endregion
			}
			else
			{
				FrameWindow.Hide();
			}
		}
		public void CloseForceFrame()
		{
			CloseFrame();
		}
		//Skin 변경,  조건이 동일해 함께 함수를 new.
		public void ChangedSkin()
		{
			if (LayoutManager == null)
				return;
			LayoutManager.InvalidateView();

		}
		public void ChangedCulture()
		{
			if (FrameProxy == null)
				return;
			FrameProxy.ChangedCulture();
		}

		// 테마 변경시 처리
		public void ChangedTheme()
		{
			if (FrameProxy == null)
				return;
			FrameProxy.ChangedTheme();
		}

		/// <summary>
		/// HslFrameProxy에 Document가 존재하는지 확인.
		/// </summary>
		/// <returns>해당 Frame에 Document 존재 여부.</returns>
		public bool IsAttachDocument()
		{
			if (FrameProxy == null)
				return false;
			
			return FrameProxy.IsAttachDocument();
		}
		public string GetDocumentPath()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetDocumentPath();
		}
		public string GetDocumentTitle()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetDocumentTitle();
		}
		public string GetHptPathName()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetHptPathName();
		}
		/// <summary>
		/// 데이터 변경 체크 플래그 FileTypeModified에 특정한 변경사항이 감지 되었는지를 확인한다.
		/// </summary>
		/// <returns>파일 타입 변경 여부.</returns>
		public bool IsFileTypeModified()
		{
			if (FrameProxy == null)
				return false;

			//빈문서인 상태에서 프로퍼티를 제거하거나 이미지 파일을 삽입하그 문서의 타입이 바뀌는 경우가 발생하게 되어
			//빈문서 상태가 체크를 용이하게 하기 위해 issf 파일 타입 return을 제외 오프라인에서는 ISSF 파일 관련 처리를 무시하도록 한다
			return FrameProxy.IsFileTypeModified();
		}

		/// <summary>
		/// 현재 선택된 Document가 변경되었는지를 확인.
		/// </summary>
		/// <returns>Document 변경 여부.</returns>
		public bool IsModifiedDocument()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsModifiedDocument();
		}

		/// <summary>
		/// FrameProxy의 새문서를 생성.
		/// </summary>
		private void NewDocumentAsync()
		{
			if (isDefaultNewDoc)
			{
				FrameProxy.NewDocument();
			}
			else
			{
				FrameProxy.NewDocumentDramezaTheme();
			}
			// Signals NewDocument and InitFrameLayout, which wait on this event before touching
			// the new document.
			newDocumentEvent.Set();
		}

		/// <summary>
		/// 새파일 만들기
		/// </summary>
		/// <returns>처리후 완료 값 = 0 에러 값 = -1</returns>
		public int NewDocument(
			bool isShow = true,
			bool isDefault = true
			)
		{
			if (FrameProxy != null) //기존 문서정보가 없다면 생성한다
			{
				// Waits for any earlier new-document run to finish before creating a fresh event,
				// so two runs never share one event.
				if (newDocumentEvent != null)
				{
					newDocumentEvent.WaitOne();
					newDocumentEvent.Dispose();
					newDocumentEvent = null;
				}
				newDocumentEvent = new System.Threading.AutoResetEvent(false);

				isDefaultNewDoc = isDefault;

				System.Threading.ThreadStart newDocThreadStart = new System.Threading.ThreadStart(NewDocumentAsync);
				System.Threading.Thread newDocThread = new System.Threading.Thread(newDocThreadStart);
				// The worker must be STA, presumably for apartment-bound components used during
				// creation. It is a background thread so it cannot keep the process alive.
				newDocThread.SetApartmentState(System.Threading.ApartmentState.STA);
				newDocThread.IsBackground = true;
				newDocThread.Name = "NewDocThread";
				newDocThread.Start();
				// Join blocks the calling thread until the document is created. The WaitOne below
				// then returns immediately, because the event was already set.
				newDocThread.Join();

				if (isShow)
					ShowFrame(isShow);

				if (newDocumentEvent != null)
				{
					newDocumentEvent.WaitOne();
					newDocumentEvent.Dispose();
					newDocumentEvent = null;
				}

				return 0;
			}
			return -1;
		}

		/// <summary>
		/// 파일을 연다.
		/// </summary>
		/// <param name="filePath">[in] 파일 패스</param>
		/// <param name="isRecover">[in] 복구 여부 true : 복구, false 일반</param>
		/// <returns></returns>		
		public int OpenDocument(string filePath, string password, bool isRecover, bool isReadOnly, bool isShowOnly)
		{
			if (FrameProxy != null)
				return FrameProxy.OpenDocument(filePath, password, isRecover, isReadOnly, isShowOnly);

			return -1;
		}

		/// <summary>
		/// 파일을 저장한다..
		/// </summary>
		/// <param name="filePath">[in] 파일 패스</param>
		/// <param name="isSaveAs">[in] 다른 이름으로 저장 여부 true: 다른 이름으로 저장, false: 저장</param>
		/// <returns></returns>		
		public int SaveDocument(string filePath, bool isSaveAs, bool isResetPassword)
		{
			if (FrameProxy != null)
				return FrameProxy.SaveDocument(filePath, isSaveAs, isResetPassword);

			return -1;
		}

		/// <summary>
		/// NewDocument() 나 OpenDocument()후에 호출한다.
		/// Layout, background, Language 등을 초기화한다.
		/// </summary>
		public void InitFrameLayout(bool isRegisterFilePath)
		{
			// Blocks until a pending asynchronous new document has signalled, so the layout is
			// never built on a half-created document.
			if (newDocumentEvent != null)
			{
				newDocumentEvent.WaitOne();
				newDocumentEvent.Dispose();
				newDocumentEvent = null;
			}

			if (FrameProxy != null)
			{
				FrameProxy.InitFrameLayout(isRegisterFilePath);
				// Autosave is created once per frame and never in OLE server mode. Repeated init
				// calls reuse the existing instance.
				if (IsAvailableAutoSave())
				{
					if (AutoSave == null)
					{
						AutoSave = new HslAutoSave(this);
						FrameProxy.SetAutoSave(AutoSave);
					}
				}
			}

			HslApp.Instance.ClearNativeMemory(true); // 문서 open 끝난 후 네이티브 메모리 해제 - Working Set 줄임
		}

		/// <summary>
		/// 저장시에 사전 작업을 수행한다.
		/// </summary>
		/// <returns></returns>
		public bool PreSaveDocument(string filePath)
		{
			return FrameProxy != null ? FrameProxy.PreSaveDocument(filePath) : false;
		}

		/// <summary>
		/// 저장시에 후처리 작업을 수행 수행한다.
		/// </summary>
		public void PostSaveDocument(string filePath)
		{
			if (FrameProxy != null)
				FrameProxy.PostSaveDocument(filePath);
		}

		/// <summary>
		/// 최근 저장시간을 업데이트한다.
		/// </summary>
		public void CreateBackupFile()
		{
			if (FrameProxy != null)
				FrameProxy.CreateBackupFile();
		}

		//문서 임시 저장을 불가능 상태로 만들기 위해 Open/New 시 VFSPath 초기화
		public bool InitializeVFSPath()
		{
			return FrameProxy != null ? FrameProxy.InitializeVFSPath() : false;
		}

		//저장 Temp Folder를 사용해야 하는지
		public bool IsSaveTempFolder()
		{
			return FrameProxy != null ? FrameProxy.IsSaveTempFolder() : false;
		}

		public bool IsEncrypt()
		{
			return FrameProxy != null ? FrameProxy.IsEncrypt() : false;
		}
		public bool IsReadOnlyFile()
		{
			return FrameProxy != null ? FrameProxy.IsReadOnlyFile() : false;
		}

		/// <summary>
		/// 저장이 가능한 포맷인지를 확인한다. 
		/// </summary>
		public bool IsValidSaveFile()
		{
			return FrameProxy != null ? FrameProxy.IsValidSaveFile() : false;
		}

		/// <summary>
		/// 페이지의 Title을 가져온다.
		/// </summary>
		/// <param name="pageIndex">[in] 페이지 인덱스</param>
		/// <returns>페이지 Title, 실패시 null</returns>
		public string GetSlidePageTitle(int pageIndex, bool isForceUseTitle)
		{
			if (FrameProxy != null)
				return FrameProxy.GetSlidePageTitle(pageIndex, isForceUseTitle);
			return null;
		}

		/// <summary>
		/// 암호를 저장할지 결정. (문서암호화를 말함, ISSF)
		/// API 호출
		/// 커스터마이징 기능, 최초 초기화에서 사용 제어.
		/// 값 설정은 시트 이벤트를 통해 사용가능하지만 실사용예는 없음.
		/// </summary>	
		public bool IsSavePassword()
		{
			return FrameProxy != null ? FrameProxy.IsSavePassword() : false;
		}

		/// <summary>
		/// 입력기에 결과값을 넘긴다.
		/// </summary>
		public void HimResult()
		{
			if (FrameProxy != null)
				FrameProxy.ResultHImm();
		}

		/// <summary>
		/// ActionID에 대한 Action을 실행한다.
		/// </summary>
		/// <param name="actionID">ActionID</param>
		/// <returns>Action 실행 결과 값</returns>
		public bool ExecuteAction(int actionID)
		{
			return HslActionManager.GetInstance().ExecuteAction(GetMarker(), actionID);
		}

		/// <summary>
		/// ActionID에 해당하는 Action과 파라메터 셋을 넣어 Action을 실행한다.
		/// </summary>
		/// <param name="actionID">[in] ActionId</param>
		/// <param name="set">[in] 파라메터 셋</param>
		/// <returns>Action 실행 결과</returns>
		public bool ExecuteSetAction(int actionID, HncParameterSet set)
		{
			HncAction act = CreateAction(actionID);
			if (act == null)
				return false;

			bool result = act.Execute(set);
			act.Dispose();
			return result;
		}
		
		/// <summary>
		/// ActionID 와 Marker 객체 이름으로 Action Object 을 생성해서 Return 한다.
		/// </summary>
		/// <param name="actionID">[in] ActionID</param>
		/// <returns>생성된 Action Object</returns>
		public HncAction CreateAction(int actionID)
		{
			// Actions listed in IsNullMarker are created with a null marker instead of the
			// document marker.
			HslMarker marker = null;
			//널 마커 설정은 제약사항에 의한 유연한 설정 방법임
			//널 마커 설정에 대한 상세정보 및 action 에서 set.IsDefaults 를 사용해서 Set 값을
			//더하고 있으면 문제 되는 상황
			if (!IsNullMarker(actionID))
			{
				marker = GetMarker();
			}
			return HslActionManager.GetInstance().CreateAction(marker, actionID);
		}

		/// <summary>
		/// Action ID에 해당하는 작업이 실행가능 여부를 확인한다.
		/// </summary>
		/// <param name="actionId">[in] Action ID</param>
		/// <returns>true : 실행된다. false : 실행되지 않는다.</returns>
		public bool IsPreEnabledAction(int actionID)
		{
			return HslActionManager.GetInstance().IsPreEnabledAction(GetMarker(), actionID);
		}

		/// <summary>
		/// Action ID에 해당하는 작업이 활성화 여부를 확인한다.
		/// </summary>
		/// <param name="actionId">[in] Action ID</param>
		/// <param name="isCheckLayout"></param>
		/// <returns>true : 활성화 된다. false : 활성화 되지 않는다.</returns>
		public bool IsEnabledAction(int actionId, bool isCheckLayout = true)
		{
			if (LayoutManager == null)
				return false;

			// With the check enabled, only the Northwest action is enabled while the Normal layout
			// is active.
			if (isCheckLayout && actionId != (int)HslActionID.Action_LayoutIndex_Northwest
				&& LayoutManager.GetActiveLayoutType() == (int)HslActionID.Action_LayoutIndex_Normal)
				return false;

			return HslActionManager.GetInstance().IsEnabledAction(GetMarker(), actionId);
		}

		/// <summary>
		/// Action ID가 활성화 되었는지 체크.
		/// </summary>
		/// <param name="actionId">ActionID</param>
		/// <returns>UI Helper의 활성화 여부</returns>
		public bool IsCheckedAction(int actionId)
		{
			if (GetUIHelper() == null)
				return false;
			return GetUIHelper().IsCheckedAction(actionId);
		}

		/// <summary>
		/// The pointer and the pen the running slide show uses, as the engine reports them.
		/// </summary>
		public Hsl.Define.HslDef.HslSlideShowCursorType GetShowCursorType()
		{
			return (Hsl.Define.HslDef.HslSlideShowCursorType)FrameProxy.GetShowCursorType();
		}

		public Hsl.Define.HslDef.HslShowPenType GetShowPenType()
		{
			return (Hsl.Define.HslDef.HslShowPenType)FrameProxy.GetShowPenType();
		}

		/// <summary>
		/// Recording is started once and ended once. Repeated calls are ignored by the flag.
		/// </summary>
		public void StartContinuousAction()
		{
			if (IsStartContinuousAction)
				return;

			HslMarker marker = GetMarker();
			// GetMarker returns null without a FrameProxy.
			marker.BeginRecord();
			IsStartContinuousAction = true;
		}

		public void EndContinuousAction()
		{
			if (!IsStartContinuousAction)
				return;
			HslMarker marker = GetMarker();
			marker.EndRecord();
			IsStartContinuousAction = false;
		}

		/// <summary>
		/// 문서에 접근하는 HslMarker 인스턴스를 리턴한다.
		/// </summary>
		/// <returns>HslMarker object</returns>
		public HslMarker GetMarker()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetMarker();
		}

		public HslShowMarker GetShowMarker()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetShowMarker();
		}
		public HslUIImageManager GetUIImageManager()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetUIImageManager();
		}

		public IntPtr GetOwnerDrawItem(
					int ctrlID,
					int groupIndex,
					int itemIndex,
					int imageWidth,
					int imageHeight,
					bool isEnabled,
					int etcInfo = 0)
		{
			HslUIImageManager imageManager = GetUIImageManager();

			if (imageManager != null)
				return imageManager.GetDrawItem(
					ctrlID, groupIndex, itemIndex, imageWidth, imageHeight, 1.0f, etcInfo);
			return IntPtr.Zero;
		}
		public bool IsResetOwnerDraw(
					int ctrlID,
					int groupIndex,
					int itemIndex,
					int imageWidth,
					int imageHeight)
		{
			HslUIImageManager imageManager = GetUIImageManager();
			if (imageManager == null)
				return false;
			return imageManager.IsResetOwnerDraw(ctrlID, groupIndex, itemIndex, imageWidth, imageHeight);
		}
		public string GetOwnerDrawItemCaption(
					int ctrlID,
					int groupIndex,
					int itemIndex)
		{
			HslUIImageManager imageManager = GetUIImageManager();

			if (imageManager != null)
				return imageManager.GetOwnerDrawItemCaption(ctrlID, groupIndex, itemIndex);
			return "";
		}

		public void SetFocusMainView()
		{
			if (LayoutManager != null)
				LayoutManager.SetFocusMainView(LayoutManager.GetActiveLayoutType());
		}

		public void SetFocusActiveView()
		{
			if (LayoutManager != null)
				LayoutManager.SetFocusActiveView(LayoutManager.GetActiveLayoutType());
		}

		public bool GetNormalViewProperty(HncParameterSet set)
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.GetNormalViewProperty(set);
		}

		public bool SetNormalViewProperty(HncParameterSet set)
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.SetNormalViewProperty(set);
		}

		/// <summary>
		/// 현재 문서의 우측 좌측의 지원 여부 확인
		/// </summary>
		public bool IsRTLView()
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.IsRTLView();
		}

		public bool IsAvailableInsertObject()
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.IsAvailableInsertObject();
		}

		/// <summary>
		/// 현재 문서의 슬라이드 크기를 반환한다.
		/// </summary>
		public SizeF GetSlideSize()
		{
			// Without a proxy, the size is 0 by 0.
			if (FrameProxy == null)
				return new SizeF();

			float width = 0;
			float height = 0;
			FrameProxy.GetSlideSize(ref width, ref height);
			return new SizeF(width, height);
		}

		public bool IsSlideHide(int pageIndex)
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.IsSlideHide(pageIndex);
		}

		public string GetSlideNoteText(int pageIndex)
		{
			if (FrameProxy == null)
				return null;

			return FrameProxy.GetSlideNoteText(pageIndex);
		}

		/// <summary>
		/// 현재 문서의 슬라이드 노트 크기를 반환한다.
		/// </summary>
		public SizeF GetSlideNoteSize()
		{
			if (FrameProxy == null)
				return new SizeF();

			float width = 0;
			float height = 0;
			FrameProxy.GetSlideNoteSize(ref width, ref height);
			return new SizeF(width, height);
		}
		public string[] GetSlideMasterNames()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetSlideMasterNames();
		}

		public string GetSlideMasterName()
		{
			if (FrameProxy == null)
				return "";
			return FrameProxy.GetSlideMasterName();
		}

		public int GetSlideMasterCount()
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetSlideMasterCount();
		}

		public string[] GetSlideLayoutNames(int index)
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetSlideLayoutNames(index);
		}

		public int GetSlideLayoutCount(int index)
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetSlideLayoutCount(index);
		}

		public int GetSlidePageCount()
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetSlidePageCount();
		}

		public int GetSlidePageIndex()
		{
			if (FrameProxy == null)
				return 0;

			return FrameProxy.GetSlidePageIndex();
		}
		/// <summary>
		/// Returns -1 when there is no proxy, while the parameterless overload returns 0.
		/// </summary>
		public int GetSlidePageIndex(string pageGUID)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetSlidePageIndex(pageGUID);
		}
		public string GetSlidePageGUID(int pageIndex)
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetSlidePageGUID(pageIndex);
		}

		public int GetLayoutIndexAtWorkingPage(int masterIndex)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetLayoutIndexAtWorkingPage(masterIndex);
		}

		public string GetLayoutNameAtWorkingPage()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetLayoutNameAtWorkingPage();
		}
		public HslDef.HslSlideType GetWorkPageSlideType()
		{
			if (FrameProxy == null)
				return HslDef.HslSlideType.HslSlideType_UnKnown;
			return (HslDef.HslSlideType)FrameProxy.GetWorkPageSlideType();
		}

		public void CreateFontList()
		{
			if (FrameProxy == null)
				return;
			FrameProxy.CreateFontList();
		}

		/// <summary>
		/// 현재 문서의 선택된 페이지 수를 반환한다.
		/// </summary>
		public int GetSelectPageCount()
		{
			if (FrameProxy == null)
				return 0;

			return FrameProxy.GetSelectPageCount();
		}

		/// <summary>
		/// 테마 변경 여부를 확인한다.
		/// </summary>
		/// <param name="colorSchemeSet">[in, out] 바꾸려는 변경 정보</param>
		/// <returns>true : 테마변경 한다. false : 변경되지 않는다.</returns>
		public bool IsChangedColorScheme(HncParameterSet colorSchemeSet)
		{
			// Always reports that the color scheme changed, whatever set is given.
			return true;
		}

		public int GetCustomShowsFirstIndex(int customShowindex)
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetCustomShowsFirstIndex(customShowindex);
		}

		public int GetCustomShowsCount()
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetCustomShowsCount();
		}

		public string GetCustomShowsName(int index)
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetCustomShowsName(index);
		}

		public bool CheckWebURL(string url)
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.CheckWebURL(url);
		}

		public bool IsMail(string url)
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsMail(url);
		}

		/// <summary>
		/// Text font helper를 반환한다.
		/// </summary>
		/// <returns>HslTextFontHelper</returns>
		public HslTextFontHelper GetTextFontHelper()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetTextFontHelper();
		}
		/// <summary>
		/// HslUIHelper 반환
		/// </summary>
		/// <returns>HslUIHelper</returns>
		public HslUIHelper GetUIHelper()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetUIHelper();
		}
		/// <summary>
		/// SDI-multi 에서 선택된 ShapeIDs를 리턴.
		/// 일반 모드에서는 선택된것이 처음 것을 리턴.
		/// </summary>
		public HncParameterArray GetSelectShapeIDs()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetSelectShapeIDs();
		}
		/// <summary>
		/// 사운드 리스트를 반환한다.. 
		/// </summary>
		/// <returns>사운드 파일</returns>
		public HslSoundList GetSoundList()
		{
			if (FrameProxy == null)
				return null;
			return FrameProxy.GetSoundList();
		}

		/// <summary>
		/// 현재 문서의 오브젝트 선택 개수를 반환.
		/// </summary>
		/// <returns>현재 선탠된 개수</returns>
		public int GetSelectShapeCount()
		{
			if (FrameProxy == null)
				return 0;

			return FrameProxy.GetSelectShapeCount();
		}

		public int GetSelectAnimationAddOnCount()
		{
			if (FrameProxy == null)
				return 0;

			return FrameProxy.GetSelectAnimationAddOnCount();
		}

		public bool IsInk()
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.IsInk();
		}

		/// <summary>
		/// 선택한 오브젝트의 첫번째 객체의 타입을 반환한다.
		/// </summary>
		/// <returns>오브젝트 타입</returns>
		public HslDef.HslObjectType GetObjectTypeAtFirst()
		{
			if (FrameProxy == null)
				return HslDef.HslObjectType.HslObjectTypeNone;
			return (HslDef.HslObjectType)FrameProxy.GetObjectTypeAtFirst();
		}

		public bool IsReheasalPause()
		{
			if (FrameProxy == null)
				return false;

			return FrameProxy.IsReheasalPause();
		}

		public string GetRehearsalTime()
		{
			if (FrameProxy == null)
				return null;

			return FrameProxy.GetRehearsalTime();
		}

		public string GetRehearsalTotalTime()
		{
			if (FrameProxy == null)
				return null;

			return FrameProxy.GetRehearsalTotalTime();
		}

		/// <summary>
		/// 선택한 오브젝트의 애니메이션 속성을 반환한다.
		/// </summary>
		/// <param name="set">[out] 애니메이션 속성</param>
		public int GetSelectShapeAnimationProperty(HncParameterSet set)
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetSelectShapeAnimationProperty(set);
		}

		/// <summary>
		/// 선택한 오브젝트의 애니메이션 시작방법을 반환한다.
		/// </summary>
		/// <returns>오브젝트 시작방법</returns>
		public int GetSelectShapeAnimationStartBy()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetSelectShapeAnimationStartBy();
		}

		/// <summary>
		/// 선택한 오브젝트의 애니메이션 지속시간을 반환한다.
		/// </summary>
		/// <returns>오브젝트 지속시간</returns>
		public int GetSelectShapeAnimationDuration()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetSelectShapeAnimationDuration();
		}

		public bool IsAnimationSpeedSupport()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsAnimationSpeedSupport();
		}

		/// <summary>
		/// 선택한 오브젝트의 애니메이션 지연시간을 반환한다.
		/// </summary>
		/// <returns>애니메이션 지연시간</returns>
		public int GetSelectShapeAnimationDelay()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetSelectShapeAnimationDelay();
		}

		public bool IsClosePathAnimationAddOn()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsClosePathAnimationAddOn();
		}

		/// <summary>
		/// 전환효과 ID 반환
		/// </summary>
		public int GetTransitionID()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetTransitionID();
		}

		public int GetTransitionDirection()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetTransitionDirection();
		}

		/// <summary>
		/// 전환효과 속도 반환
		/// </summary>
		public int GetTransitionDuration()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetTransitionDuration();
		}
		/// <summary>
		/// 전환효과 사운드 ID 반환
		/// </summary>
		public int GetTransitionSoundIndex()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetTransitionSoundIndex();
		}
		/// <summary>
		/// 전환효과 반복 여부 반환
		/// </summary>
		public bool GetTransitionIsSoundRepeat()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.GetTransitionIsSoundRepeat();
		}
		/// <summary>
		/// 마우스 클릭으로 넘기기 여부
		/// </summary>
		public bool GetTransitionIsMouseClick()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.GetTransitionIsMouseClick();
		}

		/// <summary>
		/// 지정시간 후 넘기기 여부
		/// </summary>
		public bool GetTransitionIsDelayed()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.GetTransitionIsDelayed();
		}

		/// <summary>
		/// 지정시간 후 넘기기 시간
		/// </summary>
		public int GetTransitionDelayedTime()
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetTransitionDelayedTime();
		}

		/// <summary>
		/// 상세 항목 반환
		/// </summary>
		public int GetAttributeType(int transitionID)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetAttributeType(transitionID);
		}

		/// <summary>
		///  상세 항목 개수 반환
		/// </summary>
		public int GetAttributeCount(int transitionID)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetAttributeCount(transitionID);
		}

		/// <summary>
		///  해당 상세 항목 ID 반환
		/// </summary>
		public int GetAttributeID(int transitionID, int index)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.GetAttributeID(transitionID, index);
		}

		/// <summary>
		/// Dir을 Att로 변환
		/// </summary>
		public int ConvertDirToAtt(int transitionID, int dir)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.ConvertDirToAtt(transitionID, dir);
		}

		/// <summary>
		/// Att을 Dir로 변환
		/// </summary>
		public int ConvertAttToDir(int transitionID, int attributeID)
		{
			if (FrameProxy == null)
				return -1;
			return FrameProxy.ConvertAttToDir(transitionID, attributeID);
		}

		/// <summary>
		/// 클라이언트-서버 작업 진행중 체크.
		/// HMS, SDI는 사용하지 않는다.
		/// </summary>
		/// <returns></returns>
		public bool IsCommunicating()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsCommunicating();
		}

		/// <summary>
		/// OLE 모드에서 GUi 타이틀 변경, 제품명으로 설정된 OLE Title Bar를 재조정.,
		/// 상세화면에서 OLE작동시 표시
		/// </summary>
		/// <returns>null :일반 처리, not null : OLE 타이틀 이름</returns>
		public string GetOLEClientAppName()
		{
			if (FrameProxy == null)
				return "";
			return FrameProxy.GetOLEClientAppName();
		}

		/// <summary>
		/// 타이머 생성 및 실행.
		/// </summary>
		/// <param name="key">[in] 타이머ID</param>
		/// <param name="period">[in] 반복주기.</param>
		/// <returns></returns>
		public HslTimer AddTimer(
			int key,
			int period
			)
		{
			// The timer manager is created on demand because it is disposed when the frame closes.
			// Timers run on this window's dispatcher.
			if (TimerManager == null)
				TimerManager = new HslTimerManager();

			return TimerManager.AddTimer(key, FrameWindow.Dispatcher, period);
		}

		/// <summary>
		/// 평가판 기간 만료 여부 체크
		/// API 호출 : rev.8540@OFPOW-5321
		/// </summary>
		/// <returns></returns>
		public bool IsTrialDaysOver()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.IsTrialDaysOver();
		}

		public int GetPageShapeCount()
		{
			if (FrameProxy == null)
				return 0;
			return FrameProxy.GetPageShapeCount();
		}

		public bool GetPageShapeNameAt(int index, ref string shapeName)
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.GetPageShapeNameAt(index, ref shapeName);
		}
		public bool GetPageShapeIndexById(int shapeID, ref int comboIndex)
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.GetPageShapeIndexById(shapeID, ref comboIndex);
		}
		public bool GetPageShapeIdAt(int index, ref int shapeID)
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.GetPageShapeIdAt(index, ref shapeID);
		}

		public bool StopPreviewShow()
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.StopPreviewShow();
		}
		public void OnAnimationWorkspaceVisibleChanged()
		{
			if (FrameProxy == null)
				return;
			FrameProxy.OnAnimationWorkspaceVisibleChanged();
		}

		public void ClearFindAllData()
		{
			if (FrameProxy == null)
				return;
			FrameProxy.ClearFindAllData();
		}
		//---------------------------------------------------------------------
		// Hm Specific Public APIs
		//---------------------------------------------------------------------

		/// <summary>
		/// [Specific API]
		/// </summary>
		public bool ProcessOleCmdMsg(int actionID)
		{
			if (FrameProxy == null)
				return false;
			return FrameProxy.ProcessOleCmdMsg(actionID);
		}

		#endregion

		#region Private Method : Instance,  Event
		/// <summary>
		/// FrameWindow에 대한 이벤트 등록
		/// </summary>
		private void RegisterEvent()
		{
			FrameWindow.Loaded += frameWindow_Loaded;
			FrameWindow.Activated += frameWindow_Activated;
			FrameWindow.Deactivated += FrameWindow_Deactivated;
			FrameWindow.KeyDown += frameWindow_KeyDown;
			FrameWindow.Drop += frameWindow_Drop;
			FrameWindow.DocumentClosing += frameWindow_DocumentClosing;
			FrameWindow.Closing += frameWindow_Closing;
			FrameWindow.MenuTabClosed += frameWindow_MenuTabClosed;
			FrameWindow.WindowMessageProc += FrameWindow_WindowMessageProc;
			FrameWindow.SizeChanged += FrameWindow_SizeChanged;
			FrameWindow.MenuTabChanged += frameWindow_MenuTabChanged;
			FrameWindow.FocusedOnEditingView += FrameWindow_FocusedOnEditingView;
			FrameWindow.PreviewMouseDown += FrameWindow_PreviewMouseDown;
			FrameWindow.LocationChanged += FrameWindow_LocationChanged;
			FrameWindow.SearchTextChanged += FrameWindow_SearchTextChanged;
			FrameWindow.ActiveOleInPlaceChanged += FrameWindow_ActiveOleInPlaceChanged;
			FrameWindow.PreviewMouseMove += FrameWindow_PreviewMouseMove;
			FrameWindow.PreviewKeyDown += FrameWindow_PreviewKeyDown;
			FrameWindow.FramePostProcessInput += FrameWindow_PostProcessInput;
			FrameWindow.IsPostProcessInputWnd += FrameWindow_IsPostProcessInputWnd;
		}

		private void UnregisterEvent()
		{
			FrameWindow.Loaded -= frameWindow_Loaded;
			FrameWindow.Activated -= frameWindow_Activated;
			FrameWindow.Deactivated -= FrameWindow_Deactivated;
			FrameWindow.KeyDown -= frameWindow_KeyDown;
			FrameWindow.Drop -= frameWindow_Drop;
			FrameWindow.DocumentClosing -= frameWindow_DocumentClosing;
			FrameWindow.Closing -= frameWindow_Closing;
			FrameWindow.MenuTabClosed -= frameWindow_MenuTabClosed;
			FrameWindow.WindowMessageProc -= FrameWindow_WindowMessageProc;
			FrameWindow.SizeChanged -= FrameWindow_SizeChanged;
			FrameWindow.MenuTabChanged -= frameWindow_MenuTabChanged;
			FrameWindow.FocusedOnEditingView -= FrameWindow_FocusedOnEditingView;
			FrameWindow.PreviewMouseDown -= FrameWindow_PreviewMouseDown;
			FrameWindow.LocationChanged -= FrameWindow_LocationChanged;
			FrameWindow.SearchTextChanged -= FrameWindow_SearchTextChanged;
			FrameWindow.ActiveOleInPlaceChanged -= FrameWindow_ActiveOleInPlaceChanged;
			FrameWindow.PreviewMouseMove -= FrameWindow_PreviewMouseMove;
			FrameWindow.PreviewKeyDown -= FrameWindow_PreviewKeyDown;
			FrameWindow.FramePostProcessInput -= FrameWindow_PostProcessInput;
			FrameWindow.IsPostProcessInputWnd -= FrameWindow_IsPostProcessInputWnd;

		}

		public void RegisterPluginModule()
		{
			if (FrameWindow == null || FrameProxy == null || 
				frameAutomationSite == null)
				return;

			// Plugins register once per frame, unless the automation site reports a modify call,
			// in which case they register again.
			if (hasRegisteredPlugin && 
				!frameAutomationSite.IsExecutedModifyMethod)
				return;
			// 플러그인을 로드한 창이 현재 포커싱 창이 아닌 경우 스타트 창 문제로 임시 포커싱 처리
			HslFrame current = HslApp.Instance.Current;
			if (current != this)
			{
				FrameWindow.Activate();
			}
			FrameProxy.RegisterStartPluginActionModule();
			FrameProxy.RegisterStartPluginWorkspaceModule();
			// 플러그인 로드 창이 아닌 창에 포커싱 처리(Layout 시작시 선택되는 도구 탭 설정시 동작)
			current.FrameWindow.Activate();

			hasRegisteredPlugin = true;
		}
		/// <summary>
		/// Layout에 대한 Attach 수행
		/// </summary>
		/// <param name="layoutType">Default, Note, Outline, Sorter, Northwest layout type</param>
		private void AttachLayout(int layoutType)
		{
			// LayoutManager must exist, because this method does not check for null.
			LayoutManager.AttachLayout(layoutType);
			// While OLE in-place is active, the root layout is hosted by the OLE element, so it is
			// not also assigned as the window view.
			if (!isOleInPlaceActive && FrameWindow.View == null)
				FrameWindow.View = LayoutManager.RootLayout;
		}

		/// <summary>
		/// FrameWindow에 열려있는 Layout을 Detach 수행.
		/// </summary>
		private void DetachLayout(bool isClear)
		{
			if (LayoutManager != null)
				LayoutManager.DetachLayout(isClear);
			// The window view is cleared even when there is no LayoutManager.
			if (FrameWindow.View != null)
				FrameWindow.View = null;
		}

		/// <summary>
		///  문서를 닫는다.
		/// </summary>
		private void CloseDocument()
		{
			if (FrameProxy == null)
				return;

 			// The layout is detached and cleared before the proxy closes the document, so no view
 			// keeps drawing a closed document.
 			DetachLayout(true);
			FrameProxy.CloseDocument();
		}

		/// <summary>
		/// 창을 닫는다.
		/// </summary>
		private void CloseFrame()
		{
			// Closing is ignored once a close is underway. InvalidOperationException, which WPF
			// throws when Close is called during closing, is only traced.
			if (FrameWindow == null)
				return;
			else if (isClosing)
				return;

			try
			{
				FrameWindow.Close();
			}
			catch (InvalidOperationException e)
			{
				Trace.WriteLine(e.Message);
			}
		}

		private void ExecuteRehearsalTimer()
		{
			HslApp.Framework.Update(16384);
		}

		/// <summary>
		/// 리허설/화면 녹화 바가 닫히면 실행작업을 종료한다.
		/// </summary>
		private void rehearsalToolbar_Closed(object sender, EventArgs e)
		{
			ExecuteAction((int)HslActionID.Action_ShowFinish);
		}

		/// <summary>
		/// ActionID에 대해서 Specific Marker 설정이 필요한 Action을 판단하여 널 마커 설정 여부를 체크
		/// </summary>
		private bool IsNullMarker(int actionID)
		{
			switch (actionID)
			{
				case (int)HslActionID.Action_FindAllResultDlg:
					return true;
				default:
					return false;
			}
		}

		// 소스가 적절한 객체인지 판단하여 키 입력에 대한 처리를 선택함.
		// KeyDown 이벤트에 대한 원본 소스가 없을 경우 false
		// 원본 소스가 문서 내용을 표시하는 View 프로퍼티를 상속한 희망하는 상속자가 아니면 false
		private bool IsFocusView(object source)
		{
			// Only the document view host and the thumbnail controls count as views. A null source
			// counts as no view.
			if (source == null)
				return false;

			if (source is HslViewHost)
			{
				return true;
			}

			if (source is HslThumbnailViewCtrl)
			{
				return true;
			}

			if (source is HslThumbnailTreeViewCtrl)
			{
				return true;
			}

			return false;
		}

		private void PopupLastPageInfo()
		{
			if (LayoutManager == null)
			{
				ClosePopupLastWorkingInfo();
				return;
			}

			string docFilePath = null;
			string docModifiedTime = null;
			HslMarker marker = GetMarker();
			if (marker != null)
			{
				docFilePath = marker.GetDocumentFilePath();
				docModifiedTime = marker.GetModifiedTime();
			}

			if (string.IsNullOrEmpty(docFilePath) || string.IsNullOrEmpty(docModifiedTime))
			{
				ClosePopupLastWorkingInfo();
				return;
			}

			//최근 목록 정보 리스트
			List<RecentFileData> recentFileDataList = new List<RecentFileData>();
			IniManager iniManager = HslApp.ControlEngine.RecentManager.IniManager;
			// The recent-file INI is locked only while its cache is still being filled. Once
			// caching is complete it is read without a lock.
			bool isCachedCompleted = iniManager.IsCachedCompleted;

			//최근목록 LinkList가 열려져 있을때도 Lock이 필요하며, 열려져 있지 않은 상태에서도 Lock이 필요하다.
			//최근사용 목록 LinkList가 열려져 있을때 Lock을 걸지 않으면 Exception도 발생 가능성이 있고 아이템의 수가 변동된다.
			if (!isCachedCompleted)
				iniManager.Lock();

			recentFileDataList = HslRecentManager.GetHShowLastFileListInfos(iniManager);

			if (!isCachedCompleted)
				iniManager.Unlock();

			if (recentFileDataList == null)
				return;

			foreach (RecentFileData fileData in recentFileDataList)
			{
				// Entries with page index 0 (the first slide) or less never produce a popup, since
				// there is nothing to jump to.
				if (fileData.LastPageIndex > 0)
				{
					// A match requires both the same path and the same modified time, so an entry
					// for a file changed elsewhere is ignored.
					if (docModifiedTime == fileData.LastModifiedTime && docFilePath == fileData.PathName)
					{
						this.LastWorkingPageIndex = fileData.LastPageIndex;
						LastWorkingInfoPopup.InfoCtrl.ViewModel.SlideName =
							HslApp.StringManager.GetString("IDS_Slide") + (LastWorkingPageIndex + 1).ToString();

						// The working time is read as yyyyMMddHHmm, for example 202401311530
						// becomes 2024-01-31 - 15:30. Shorter strings leave the date unchanged.
						if (!string.IsNullOrEmpty(fileData.LastWorkingTime) && fileData.LastWorkingTime.Length >= 12)
						{
							StringBuilder modifyTime = new StringBuilder();
							modifyTime.AppendFormat("{0}-{1}-{2} - {3}:{4}",
													fileData.LastWorkingTime.Substring(0, 4),
													fileData.LastWorkingTime.Substring(4, 2),
													fileData.LastWorkingTime.Substring(6, 2),
													fileData.LastWorkingTime.Substring(8, 2),
													fileData.LastWorkingTime.Substring(10, 2));
							LastWorkingInfoPopup.InfoCtrl.ViewModel.LastWorkingDate = modifyTime.ToString();
						}

						LastWorkingInfoPopup.AllowsTransparency = true;
						// Handlers are added on every successful popup and removed in
						// ClosePopupLastWorkingInfo, so the two must stay paired.
						LastWorkingInfoPopup.ChangePage += LastWorkingInfoPopup_ChangePage;
						LastWorkingInfoPopup.ChangeCursor += new HslLastWorkingInfoPopup.ChangeCursorHandler(LastWorkingInfoPopup_ChangeCursor);

						Point lastPopPoint = LayoutManager.GetScrollDevicePos(LastWorkingPageIndex);

						// A position of (0,0) means the page cannot be scrolled to, so no popup is
						// shown.
						if (lastPopPoint.X == 0 && lastPopPoint.Y == 0)
							break; // 이전 저장 위치로 이동 할 수 없는 경우.
						LastWorkingInfoPopup.PlacementRectangle = new Rect(lastPopPoint.X, lastPopPoint.Y, 1, 1);
						// The popup sits 36 units above the page anchor, to its left.
						LastWorkingInfoPopup.VerticalOffset = -36;
						LastWorkingInfoPopup.Placement = System.Windows.Controls.Primitives.PlacementMode.Left;
						LastWorkingInfoPopup.StaysOpen = true;

						if (IsRTLView())
							LastWorkingInfoPopup.FlowDirection = FlowDirection.RightToLeft;
						else
							LastWorkingInfoPopup.FlowDirection = FlowDirection.LeftToRight;
						LastWorkingInfoPopup.IsOpen = true;
						IsLastWorkingInfoPopupOpen = true;
						break;
					}
				}
			}
		}
		public void ClosePopupLastWorkingInfo()
		{
			// Handlers are removed only when the popup is open. The remembered open flag is
			// cleared in every case, so reactivation will not reopen it.
			if (LastWorkingInfoPopup != null && LastWorkingInfoPopup.IsOpen)
			{
				LastWorkingInfoPopup.ChangePage -= LastWorkingInfoPopup_ChangePage;
				LastWorkingInfoPopup.ChangeCursor -= LastWorkingInfoPopup_ChangeCursor;
				LastWorkingInfoPopup.IsOpen = false;
			}
			IsLastWorkingInfoPopupOpen = false;
		}
		private void UpdateLastWorkingInfoPopupPosition()
		{
			if (LayoutManager != null && LastWorkingInfoPopup != null)
			{
				if (LastWorkingInfoPopup.IsOpen)
				{
					Point lastPopPoint = LayoutManager.GetScrollDevicePos(LastWorkingPageIndex);
					if (lastPopPoint.X == 0 && lastPopPoint.Y == 0)
						return; // 이전 저장 위치로 이동 할 수 없는 경우.
					LastWorkingInfoPopup.PlacementRectangle = new Rect(lastPopPoint.X,
																	   lastPopPoint.Y,
																	   1,
																	   1);
					LastWorkingInfoPopup.UpdateLayout();
				}
			}
		}

		private bool OnEnterSizeMove(object sender)
		{
			if (LayoutManager == null)
				return false;

			return LayoutManager.OnEnterSizeMove();
		}

		private void ResizingStartedWindow(object sender)
		{
			if (LayoutManager != null)
			{
				LayoutManager.ResizingStarted();
				isResizingStarted = true;
			}
		}

		private void ResizingCompletedWindow(object sender)
		{
			if (LayoutManager != null && isResizingStarted)
			{
				LayoutManager.ResizingCompleted();
				isResizingStarted = false;
			}
		}

		/// <summary>
		/// OLE Server mode는 문서 편집 권한이 없고, Server측 Host가 복구하는 방식으로 처리.
		/// </summary>
		/// <returns></returns>
		private bool IsAvailableAutoSave()
		{
			// In OLE server mode, recovery is left to the host, so no autosave is created.
			if (FrameProxy.IsOLEServerMode())
				return false;

			return true;
		}

		public void ResetSpellingDlg()
		{
			Dialog dialog = HslApp.ControlEngine.DlgManager.GetModeless("SpellingDlg");
			if (dialog != null)
				(dialog as SpellingDlg).ResetSpellingDlg();
		}

		public void CheckTranslatorValidSession()
		{
			if (FrameWindow == null || FrameWindow.WorkspaceManager == null)
				return;

			WorkspaceItem translateItem = FrameWindow.WorkspaceManager.Find("IDC_Translate") as WorkspaceItem;
			if (translateItem == null)
				return;

			// The session check runs only while the translate workspace is showing and has not
			// been cancelled by logout.
			if (translateItem.VisibilityStatus != AttrType.Visibility.Show)
				return;

			HslTranslateManager TM = FrameProxy.GetTranslateManager();
			if (TM == null)
				return;

			if (TM.IsCancelSessionCheck())
				return;

			string titleString = HslApp.StringManager.GetString("IDS_AppName");
			string infoString = HslApp.StringManager.GetString("IDS_TranslateSessionInvalid");

			HslTranslateCheckSession TCS = new HslTranslateCheckSession(this);
			// Passing -1 for both the range and the position presumably shows an indeterminate
			// progress dialog while the session is checked.
			HslApp.Framework.ProgressDlg(-1, infoString, titleString, -1, TCS, true);
		}

		public void LogoutTranslate()
		{
			HslTranslateManager TM = FrameProxy.GetTranslateManager();
			if (TM == null)
				return;

			// Logging out cancels future session checks instead of clearing the login state.
			TM.SetCancelSessionCheck(true);
		}

		public void SetTranslateState(bool isLogin, bool isValidSession)
		{
			HslTranslateManager TM = FrameProxy.GetTranslateManager();
			if (TM == null)
				return;

			// Logging out always clears both login and session validity. Only a login can mark the
			// session valid.
			if (isLogin)
			{
				TM.SetLogin(true);

				if (isValidSession)
					TM.SetValidSession(true);
				else
					TM.SetValidSession(false);
			}
			else
			{
				TM.SetLogin(false);
				TM.SetValidSession(false);
			}

			HslApp.Framework.Update((int)Hnc.Controls.ActionID.Update_ModelViewChanged);
		}

		public void SetCheckValidSession(bool isCheck)
		{
			HslTranslateManager TM = FrameProxy.GetTranslateManager();
			if (TM == null)
				return;

			TM.SetCheckValidSession(isCheck);
		}

		/// <summary>
		/// 이전 작업 페이지로 이동하고 Popup을 닫는다.
		/// </summary>
		private void LastWorkingInfoPopup_ChangePage(object sender, EventArgs e)
		{
			if (LastWorkingPageIndex != -1 && LastWorkingPageIndex > 0)
			{
				HslMarker marker = GetMarker();
				if (marker != null)
					marker.ChangeSelectPage(LastWorkingPageIndex);

			}
			ClosePopupLastWorkingInfo();
		}

		private void LastWorkingInfoPopup_ChangeCursor(object sender, HslChangeCursorEventArgs e)
		{

			// Only the HandFinger cursor name is handled. Other names leave the cursor unchanged.
			if (e.Name == "HandFinger")
			{
				FrameworkElement element = sender as FrameworkElement;
				if (element != null)
					element.Cursor = HslThumbnailViewCursor.GetCursor(HslThumbnailViewCursor.CursorType.HandFinger);
			}
		}
		#endregion
	}
}

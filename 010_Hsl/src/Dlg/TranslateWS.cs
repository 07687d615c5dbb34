/*
 * Runs the translation workspace panel. When the panel initializes, it looks up its controls by
 * ID, gets the translate manager from the current frame, and fills the source and target language
 * combos from the manager, restoring the last choices from the recent-settings store. Each time
 * the panel becomes visible, it checks web access and the translator session, refills the combos
 * when the manager is READY or NETWORK_ERROR, and warns about network or service problems. Update
 * refreshes progress and the translate button on the UI dispatcher for TRANSLATION updates. Any
 * other flag runs the base update and then reports a pending translation error once through
 * TranslateLastError.
 */
using System;
using AttrType = Hnc.Controls.AttrType;
using System.Collections.Generic;
using System.Text;
using System.Diagnostics;

using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using HncOfficeModule;
using HslAppModule;
using Hsl.Actor;

namespace Hsl.Dlg
{
	public class TranslateWS : WorkspaceItem
	{
		// 참고 : ITalretecTranslatorSession.h
		// TALRETEC_TRANSLATE_ERROR_CODE를 지원하지 않아 아래에 decimal 값으로 하드코딩 하여 사용하도록 한다.
		const int TALRETEC_TRANSLATOR_TRANS_EXCEED_DAILY_LIMIT_AMOUNT = 211; //(0xC4AC7000301L + 0xD3)
		/// <summary>
		/// These codes are compared against GetLastErrorCode in TranslateLastError, and each one
		/// selects its own dialog and follow-up action.
		/// </summary>
		const int TALRETEC_TRANSLATOR_TRANS_EXCEED_CHARGED_AMOUNT = 212;     //(0xC4AC7000301L + 0xD4)
		const int TALRETEC_TRANSLATOR_TRANS_INVALID_USER_TOKEN = 213;        //(0xC4AC7000301L + 0xD5)

		const int TALRETEC_TRANSLATOR_SERVICE_INFO_FLAG_FREE		= 1;
		const int TALRETEC_TRANSLATOR_SERVICE_INFO_FLAG_PAYMENT	= 2;
		const int TALRETEC_TRANSLATOR_SERVICE_INFO_FLAG_EXPERT	= 4;

		/// <summary>
		/// Taken from the current frame in OnInitialized; while it is null, the handlers, Update
		/// and InitializeCombo all return without doing anything.
		/// </summary>
		private HslTranslateManager translateManager = null;
		private Combo documentLangCombo = null;
		private Combo translateLangCombo = null;
		private Button translateButton = null;
		private Button resetButton = null;
		private Button paymentButton = null;
		private Label chargedAmountLabel = null;
		private Progress translateProgress = null;
		private Label progressLabel= null;
		private Button AllOverwriteButton = null;
		/// <summary>
		/// Set to true only at the end of a complete InitializeCombo run, and cleared in
		/// OnVisibilityChanged, so the combos are rebuilt at most once per reset; while it is
		/// false, source-language selections are ignored.
		/// </summary>
		private bool isInitialize = false;
		/// <summary>
		/// Each list here is emptied and its parent hidden by RemoveAllTranslateItem.
		/// </summary>
		private List<List> translateLists = new List<List>();

		public TranslateWS() : base(HslApp.ControlEngine)
		{
			// Under this option the whole workspace is disabled, but both handlers are still
			// subscribed.
			if (HslApp.Framework.IsOption("DisableOnlineService"))
			{
				IsEnabled = false;
			}
			Initialized += new EventHandler(OnInitialized);
			VisibilityChanged += new EventHandler(OnVisibilityChanged);
		}

		private bool disposed = false;
		protected override void Dispose(bool disposing)
		{
			// Makes repeated Dispose calls a no-op; the flag is set only after the base class has
			// been disposed.
			if (disposed)
			{
				return;
			}

			if (disposing) // 매니지드 영역 해제
			{
				// Removing with a new delegate works because delegates to the same instance method
				// on the same object compare equal.
				this.Initialized -= new EventHandler(OnInitialized);
				this.VisibilityChanged -= new EventHandler(OnVisibilityChanged);

				this.translateManager = null;

				this.documentLangCombo = null;
				this.translateLangCombo = null;
				this.translateButton = null;
				this.resetButton = null;
				this.paymentButton = null;
				this.chargedAmountLabel = null;
				this.translateProgress = null;
				this.progressLabel = null;
				this.AllOverwriteButton = null;

				if (this.translateLists != null)
				{
					this.translateLists.Clear();
					this.translateLists = null;
				}
			}
			base.Dispose(disposing);

			disposed = true;
		}

		/// <summary>
		/// 번역 워크스페이스 초기화 작업입니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnInitialized(object sender, EventArgs e)
		{
			// Without a current frame nothing is looked up and translateManager stays null, so
			// every later handler returns early.
			var currentFrame = HslApp.Instance.Current;
			if (currentFrame == null)
				return;
			this.translateManager = currentFrame.FrameProxy.GetTranslateManager();

			// Controls are looked up one by one; the first missing control ends initialization,
			// leaving later fields null and the combos unfilled. The payment button and amount
			// label get no handlers here and are used only in TranslateLastError.
			this.documentLangCombo = this.Find("IDC_DOCUMENT_LANGUAGE", true) as Combo;
			//탐색기 번역 워크스페이스 해결 
			if (this.documentLangCombo == null)
				return;
			this.documentLangCombo.BindCommanding += new EventHandler(this.documentLangCombo_BindCommanding);
			this.translateLangCombo = this.Find("IDC_TRANSLATE_LANGUAGE", true) as Combo;
			if (this.translateLangCombo == null)
				return;
			this.translateLangCombo.BindCommanding += new EventHandler(this.translateLangCombo_BindCommanding);
			this.translateButton = this.Find("IDC_BUTTON_TRANSLATE", true) as Button;
			if (this.translateButton == null)
				return;
			this.translateButton.BindCommanding += new EventHandler(this.translateButton_BindCommanding);
			this.resetButton = this.Find("IDC_BUTTON_RESET_TRANSLATE", true) as Button;
			if (this.resetButton == null)
				return;
			this.resetButton.BindCommanding += new EventHandler(this.resetButton_BindCommanding);
			this.paymentButton = this.Find("IDC_TranslateAdditionalPayment", true) as Button;
			if (this.paymentButton == null)
				return;
			this.chargedAmountLabel = this.Find("IDC_TranslatePaidCapacity", true) as Label;
			if (this.chargedAmountLabel == null)
				return;
			this.translateProgress = this.Find("IDC_Translate_ProgressBar", true) as Progress;
			if (this.translateProgress == null)
				return;
			this.progressLabel = this.Find("IDC_Translate_ProgressLabel", true) as Label;
			if (this.progressLabel == null)
				return;
			this.AllOverwriteButton = this.Find("IDC_BUTTON_TRANSLATE_COPY", true) as Button;
			if (this.AllOverwriteButton == null)
				return;

			InitializeCombo(this.documentLangCombo, this.translateLangCombo);
		}

		private bool CheckEnableWeb()
		{
			NetfficeUtilProxy netffice = new NetfficeUtilProxy();
			// Invalid shows a network-failure warning, CloseForm fails silently, and any other
			// state allows the panel to continue.
			EnableWebState serverExistCheck = HelpUtil.CheckEnableWeb(HslApp.ControlEngine, netffice.GetNetfficeDriveUrl(), "IDS_InternetCheck", "IDS_AppName");
			if (serverExistCheck == EnableWebState.Invalid) //목록 동기화에서 네트워크 오류 메시지 출력이 누락됨  
			{
				string message = HslApp.ControlEngine.StringManager.GetString("IDS_TRANS_STATUS_NETWORK_CONNECTION_FAILED");
				HslApp.ControlEngine.Framework.WarningMessage(message, HslApp.ControlEngine.StringManager.AppName, 0);
				return false;
			}
			else if (serverExistCheck == EnableWebState.CloseForm)
				return false;
			return true;
		}

		/// <summary>
		/// 번역 워크스페이스에 보여지는 경우에만, 번역 활성화 작업을 수행합니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnVisibilityChanged(object sender, EventArgs e)
		{
			if (this.VisibilityStatus == AttrType.Visibility.Visible)
			{
				if (!CheckEnableWeb())
					return;

				//번역서비스에 로그인 상태가 아닐 경우 메시지 박스 출력후 번역근거/레이어 화면 전환  
				HslFrame frame = HslApp.Instance.Current;//#15941  번역문서의 세션이 만료될 경우에 메시지 처리  
				if (frame != null)
					frame.CheckTranslatorValidSession();


				if (this.translateManager != null)
				{
					// In READY or NETWORK_ERROR the flag is cleared, so the next call reloads the
					// languages from the manager; in other states, such as during a translation,
					// InitializeCombo returns at once and the current selections stay.
					if ((int)translateManager.GetTranslateState() == (int)TranslateState.READY || (int)translateManager.GetTranslateState() == (int)TranslateState.NETWORK_ERROR)
						this.isInitialize = false;

					this.InitializeCombo(this.documentLangCombo, this.translateLangCombo);
					//에디터와 endpoint 간 통신에 문제가 생길 시, 번역하기를 선택할 수 있는 문제 수정.
					if (translateManager.CheckTranslateNetworkState() == false)
					{
						HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_STATUS_NETWORK_CONNECTION_FAILED"), "", 0);
						return;
					}


					//#16484 번역서비스 사용불가 메시지: 서비스 구분에 따라 다르게 출력하도록 수정.
					if(translateManager.GetIsPaymentFlag((int)ServiceTransType.ALL_TRANS))
						HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_STATUS_SERVICE_ISNT_AVAILABLE"), "", 0);
				}
			}
		}

		#region Event Handler
		/// <summary>
		/// 문서 번역 언어를 설정합니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void documentLangCombo_BindCommanding(object sender, EventArgs e)
		{
			if (this.translateManager == null)
				return;
			if (this.isInitialize == false)
				return;

			// The combo index doubles as the language code, because the combo is filled in the
			// same order as the array the manager returns.
			int documentCode = this.documentLangCombo.SelectedIndex;
			string[] transLanguages = this.translateManager.GetTranslateLanguage(documentCode);
			// With no target languages, the target combo is disabled and keeps its previous items.
			if (transLanguages == null)
			{
				this.translateLangCombo.IsEnabled = false;
				return;
			}

			this.translateLangCombo.RemoveAll();
			foreach (string lang in transLanguages)
			{
				this.translateLangCombo.AddItem(new Hnc.Controls.Data(lang, null, null));
			}

			// Changing the source language always resets the target to the first entry. The saved
			// target below is therefore that entry, not the previous choice, and the manager is
			// given it as well.
			this.translateLangCombo.SelectedIndex = 0;
			this.translateManager.SetTranslateLanguageCode(0);

			// Display text is stored rather than indices; InitializeCombo maps the text back to an
			// index with FindString.
			HslApp.RecentManager.SetTranslateLanguage("HShow", "SourceLanguage", this.documentLangCombo.Text);
			HslApp.RecentManager.SetTranslateLanguage("HShow", "TargetLanguage", this.translateLangCombo.Text);

			// Makes the two combos and both buttons visible again.
			this.EnableControl(true);
		}

		/// <summary>
		/// 번역할 언어를 설정합니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void translateLangCombo_BindCommanding(object sender, EventArgs e)
		{
			// Only the choice is persisted here; the manager's target code is updated in
			// InitializeCombo and in the source-language handler.
			HslApp.RecentManager.SetTranslateLanguage("HShow", "TargetLanguage", this.translateLangCombo.Text);
		}

		/// <summary>
		/// 번역 버튼을 누르면 수행하는 작업입니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void translateButton_BindCommanding(object sender, EventArgs e)
		{
			// Both the translate and the reset button only clear the translation lists.
			RemoveAllTranslateItem();
		}

		/// <summary>
		/// 리셋 버튼을 누르면 수행하는 작업입니다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void resetButton_BindCommanding(object sender, EventArgs e)
		{
			RemoveAllTranslateItem();
		}
		#endregion


		#region Update
		public override void Update(int flag)
		{
			if (this.translateManager == null)
				return;

			if (this.Visibility != AttrType.Visibility.Visible)
				return;

			var frame = HslApp.Instance.Current;
			if (frame == null)
				return;

			if (frame.FrameWindow == null)
				return;

			if (frame.FrameWindow.IsUpdateLock)
				return;

			bool isResizing = false;
			if (frame != null)  //번역 문서로 변환 중에 번역문서 팝업 호출하면 죽는 현상
				isResizing = frame.IsResizingStarted;
			// The session check is deferred at Background priority so it runs after pending UI
			// work, and it is skipped while the frame is resizing.
			if (!isResizing && translateManager.IsCheckValidSession()) // valid 체크를 한다.
			{
				base.Impl.Dispatcher.BeginInvoke(new Action(() =>
				{
					if (frame != null)
						frame.CheckTranslatorValidSession();
				}), System.Windows.Threading.DispatcherPriority.Background, null);
			}

			// For TRANSLATION the refresh is posted at Send priority and the method returns, so
			// the base update and error reporting below are skipped. Example: progress 42.5 sets
			// the bar to 42 and the label to "42.5%", while any negative value collapses both and
			// disables the overwrite button.
			if (flag == (int)UpdateFlag.TRANSLATION)
			{

				base.Impl.Dispatcher.BeginInvoke(new Action(() =>
					{
						double progreassValue = translateManager.GetProgressValue();
						if (progreassValue >= 0)
						{
							this.translateProgress.Visibility = AttrType.Visibility.Visible;
							this.progressLabel.Visibility = AttrType.Visibility.Visible;
							this.AllOverwriteButton.IsEnabled = true;
							this.translateProgress.Cur = (int)progreassValue;
							this.progressLabel.Caption = string.Format("{0}%", progreassValue);
						}
						else
						{
							this.translateProgress.Visibility = AttrType.Visibility.Collapsed;
							this.progressLabel.Visibility = AttrType.Visibility.Collapsed;
							this.AllOverwriteButton.IsEnabled = false;
						}

						if ((int)translateManager.GetTranslateState() == (int)TranslateState.TRANSING)
						{
							this.translateButton.Caption = HslApp.StringManager.GetString("IDS_CancelTranslate");
							this.translateButton.Image = HslApp.ImageManager.GetImage("ws_translate_stop.png");
						}
						else
						{
							this.translateButton.Caption = HslApp.StringManager.GetString("IDS_TranslateCaption");
							this.translateButton.Image = HslApp.ImageManager.GetImage("ws_translate_translation.png");
						}

						// The base update for TRANSLATION runs inside the dispatched action, after
						// the button and progress changes.
						UpdateWorkspaceItem((int)UpdateFlag.TRANSLATION);
					}), System.Windows.Threading.DispatcherPriority.Send, null);

				return;
			}

			base.Update(flag);


			// A pending error is reported only when its flag is set, the state is at or past WAIT
			// in enum order, and no translation is running. The flag is cleared before the dialog,
			// so a later Update does not report the same error again.
			if (translateManager.IsErrorState() && (int)translateManager.GetTranslateState() >= (int)TranslateState.WAIT && (int)translateManager.GetTranslateState() != (int)TranslateState.TRANSING)
			{
				translateManager.SetErrorState(false);
				TranslateLastError();
			}
		}
		#endregion
		/// <summary>
		/// Any early return leaves isInitialize false, so the next call tries the whole fill again.
		/// </summary>
		private void InitializeCombo(Combo docLangCombo, Combo transLangCombo)
		{
			if (this.translateManager == null)
				return;

			if (this.isInitialize)
				return;

			// Called on every actual fill, before the language arrays are read.
			this.translateManager.OnTranslateLanguageStart();

			string[] docLanguages = this.translateManager.GetDocumentLanguage();
			if (docLanguages == null)
			{
				docLangCombo.IsEnabled = false;
				return;
			}


			docLangCombo.RemoveAll();
			foreach (string lang in docLanguages)
			{
				docLangCombo.AddItem(new Hnc.Controls.Data(lang, null, null));
			}

			// A saved name that the combo no longer lists gives -1 from FindString, which falls
			// back to index 0; an empty saved name also leaves 0.
			int docCode = 0;
			{
				string tmpDoc = HslApp.RecentManager.GetTranslateLanguage("HShow", "SourceLanguage");
				if (!string.IsNullOrEmpty(tmpDoc))
				{
					docCode = docLangCombo.FindString(tmpDoc);
					if (docCode == -1)
						docCode = 0;
				}
			}
			// The manager gets the source code before the target list for that code is requested.
			this.translateManager.SetDocumentLanguageCode(docCode);

			docLangCombo.SelectedIndex = docCode;

			string[] transLanguages = this.translateManager.GetTranslateLanguage(docCode);
			if (transLanguages == null)
			{
				transLangCombo.IsEnabled = false;
				return;
			}

			transLangCombo.RemoveAll();
			foreach (string lang in transLanguages)
			{
				transLangCombo.AddItem(new Hnc.Controls.Data(lang, null, null));
			}

			int transCode = 0;
			{
				string tmpTrans = HslApp.RecentManager.GetTranslateLanguage("HShow", "TargetLanguage");
				if (!string.IsNullOrEmpty(tmpTrans))
				{
					transCode = transLangCombo.FindString(tmpTrans);
					if (transCode == -1)
						transCode = 0;
				}
			}
			this.translateManager.SetTranslateLanguageCode(transCode);
			
			transLangCombo.SelectedIndex = transCode;
                        
			this.isInitialize = true;
		}

		/// <summary>
		/// Only visibility changes; false collapses the four controls, so they take no layout
		/// space.
		/// </summary>
		private void EnableControl(bool enable)
		{
			if (enable == false)
			{
				this.documentLangCombo.Visibility = AttrType.Visibility.Collapsed;
				this.translateLangCombo.Visibility = AttrType.Visibility.Collapsed;
				this.translateButton.Visibility = AttrType.Visibility.Collapsed;
				this.resetButton.Visibility = AttrType.Visibility.Collapsed;
			}
			else
			{
				this.documentLangCombo.Visibility = AttrType.Visibility.Visible;
				this.translateLangCombo.Visibility = AttrType.Visibility.Visible;
				this.translateButton.Visibility = AttrType.Visibility.Visible;
				this.resetButton.Visibility = AttrType.Visibility.Visible;
			}
		}


		private void RemoveAllTranslateItem()
		{
			foreach (List list in translateLists)
			{
				list.RemoveAll();
				// Hidden rather than Collapsed keeps the parent's layout space.
				list.Parent.Visibility = AttrType.Visibility.Hidden;
			}
		}


		/// <summary>
		/// Returns without a dialog when the code equals ERROR_FIRST or the message is empty.
		/// </summary>
		private void TranslateLastError()
		{
			if (translateManager == null)
				return;

			HncTranslatorSessionUIProxy netffice = new HncTranslatorSessionUIProxy();
			if (netffice == null)
				return;

			int errorCode = translateManager.GetLastErrorCode();
			if (errorCode == (int)UpdateFlag.ERROR_FIRST)
				return;

			string errorMessage = translateManager.GetLastErrorMessage();
			if (string.IsNullOrEmpty(errorMessage))
				return;

			switch (errorCode)
			{
				case TALRETEC_TRANSLATOR_TRANS_EXCEED_DAILY_LIMIT_AMOUNT:
					// The amount is refreshed first, so a payment widget updated after login shows
					// current data.
					translateManager.RefreshPaidRemainAmount();

					if (translateManager.GetIsPaymentFlag((int)ServiceTransType.PAYMENT_TRANS)) // #8436 [EP] 번역 서비스 정책 변경: 무료 번역 오류, 정액 번역 메시지 미출력
					{
						// Only paying users get the type-1 dialog; choosing OK runs the login
						// command and then refreshes the payment button and amount label.
						if (HslApp.Framework.WarningMessage(errorMessage, "", 1) == (int)System.Windows.Forms.DialogResult.OK)
						{
							Command cmd = HslApp.CommandManager.GetCommand("TranslateLogIn");
							HslApp.ActorManager.Run(cmd);

							if (this.paymentButton != null && this.chargedAmountLabel != null)
							{
								this.paymentButton.Update((int)UpdateFlag.DEFAULT_FLAG);
								this.chargedAmountLabel.Update((int)UpdateFlag.DEFAULT_FLAG);
							}
						}
					}
					else
					{
						HslApp.Framework.WarningMessage(errorMessage, "", 0);
					}

					break;
				case TALRETEC_TRANSLATOR_TRANS_EXCEED_CHARGED_AMOUNT:
					// On OK, the payment URL from the session proxy is opened through the shell.
					if (HslApp.Framework.WarningMessage(errorMessage, "", 1) == (int)System.Windows.Forms.DialogResult.OK)
					{
						Process.Start(new ProcessStartInfo { UseShellExecute = true, Verb = "open", FileName = "iexplore.exe", Arguments = netffice.GetUserPaymentUrl() });
					}
					break;
				case TALRETEC_TRANSLATOR_TRANS_INVALID_USER_TOKEN:
					// The message is shown only when the session is really invalid, followed by
					// logout and an amount refresh; otherwise the error is dropped silently.
					if (!netffice.CheckValidSession())
					{
							HslApp.Framework.WarningMessage(errorMessage, "", 0);
						Hsl.Actor.Tool.NetfficeUtil.LogoutNetffice();
						translateManager.RefreshPaidRemainAmount();
					}

					break;
				default:
					HslApp.Framework.WarningMessage(errorMessage, "", 0);
					break;
			}
		}

		/// <summary>
		/// Lets the lambda dispatched in Update call the base implementation.
		/// </summary>
		private void UpdateWorkspaceItem(int flag)
		{
			base.Update(flag);
		}
	}
}

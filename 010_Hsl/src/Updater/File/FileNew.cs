/*
 * Controls the enabled state, visibility and captions of file-related widgets through overrides of
 * HslUpdater hooks. OnIsEnabled sets the enabled state. OnVisible usually calls base.OnVisible and
 * then overwrites widget.Visibility from framework options. OnUpdate refreshes content such as
 * button captions. Several classes also implement IOptionalVisibility, whose public IsVisible
 * holds the option test that their OnVisible consults. The cloud login buttons open a fresh
 * service proxy on each update to check for a session. The ConvertBraille updaters share
 * option-based visibility through ConvertBrailleBaseUpdater, and classes with empty bodies keep
 * HslUpdater behavior unchanged.
 */
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.File
{
    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class NewUpdater : HslUpdater
    internal class NewUpdater : HslUpdater
    {
    }
    #endregion class NewUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class TemplateDlgUpdater : HslUpdater
    internal class TemplateDlgUpdater : HslUpdater
    {
    }
    #endregion class TemplateDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class HWPTypeDocumentUpdater : HslUpdater
    internal class HWPTypeDocumentUpdater : HslUpdater
    {
        /// <summary>
        /// Visible by default, and hidden only when the HwpSupport option exists with a value other
        /// than 1. For example, an absent option gives Visible, value 1 gives Visible, and value 0
        /// gives Gone. The visibility set by base.OnVisible is always replaced here.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            Hnc.Controls.AttrType.Visibility visible = Hnc.Controls.AttrType.Visibility.Visible;
            if (widget.Engine.Framework.IsOption("HwpSupport") == true)
            {
                if (widget.Engine.Framework.GetOption("HwpSupport") != 1)
                {
                    visible = Hnc.Controls.AttrType.Visibility.Gone;
                }
            }
            widget.Visibility = visible;
        }
    }
    #endregion class HWPTypeDocumentUpdater : HslUpdater


    #region class HWordTypeDocumentUpdater : HslUpdater
    internal class HWordTypeDocumentUpdater : HslUpdater
    {
    }
    #endregion class HWordTypeDocumentUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class HCellTypeDocumentUpdater : HslUpdater
    internal class HCellTypeDocumentUpdater : HslUpdater
    {
    }
    #endregion class HCellTypeDocumentUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class OpenDlgUpdater : HslUpdater
    internal class OpenDlgUpdater : HslUpdater
    {
        #region function protected override bool OnIsEnabled()
        /// <summary>
        /// Does not call the base check. With an active frame the button is enabled while the
        /// launcher is shown, even before any document is loaded.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return false;
            }

            // local tab일 때 해당 버튼의 활성화 여부를 조정함.
            if (app.IsShowLauncher == true)
            {
                return true;
            }

            // Outside the launcher, the button stays disabled until the frame reports IsLoaded.
            if (app.IsLoaded == false)
            {
                return false;
            }

            return true;
        }
        #endregion function protected override bool OnIsEnabled()

        /// <summary>
        /// 잠금 해제가 Enable true 상태로 있는 경우가 생기지 않도록 CheckLayout을 체크하지 않는다. 
        /// </summary>
        protected override bool OnIsCheckLayout()
        {
            return false;
        }
    }
    #endregion class OpenDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SaveUpdater : HslUpdater
    internal class SaveUpdater : HslUpdater
    {
    }
    #endregion class SaveUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SaveAsDlgUpdater : HslUpdater
    internal class SaveAsDlgUpdater : HslUpdater
    {
    }
    #endregion class SaveAsDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertPDFToOfficeDlgUpdater : HslUpdater
    internal class ConvertPDFToOfficeDlgUpdater : HslUpdater
    {
    }
    #endregion class ConvertPDFToOfficeDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SaveAsPDFDlgUpdater : HslUpdater
    internal class SaveAsPDFDlgUpdater : HslUpdater
    {
    }
    #endregion class SaveAsPDFDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SaveAsWebDlgUpdater : HslUpdater
    internal class SaveAsWebDlgUpdater : HslUpdater
    {
    }
    #endregion class SaveAsWebDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SaveAsMobileDlgUpdater : HslUpdater
    internal class SaveAsMobileDlgUpdater : HslUpdater
    {
    }
    #endregion class SaveAsMobileDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class DocInfoDlgUpdater : HslUpdater
    internal class DocInfoDlgUpdater : HslUpdater
    {
    }
    #endregion class DocInfoDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class DocPasswordDlgUpdater : HslUpdater
    internal class DocPasswordDlgUpdater : HslUpdater
    {
    }
    #endregion class DocPasswordDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class PdfSecurityConfigDlgUpdater : HslUpdater
    internal class PdfSecurityConfigDlgUpdater : HslUpdater
    {
    }
    #endregion class PdfSecurityConfigDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class InsertCCLDlgUpdater : HslUpdater
    internal class InsertCCLDlgUpdater : HslUpdater
    {
    }
    #endregion class InsertCCLDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class InsertKOGLDlgUpdater : HslUpdater
    internal class InsertKOGLDlgUpdater : HslUpdater
    {
        /// <summary>
        /// The TFOffice option hides the item; in every other case it is set Visible, overriding
        /// whatever base.OnVisible decided.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (widget.Engine.Framework.IsOption("TFOffice") == true)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class InsertKOGLDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class PreviewUpdater : HslUpdater
    internal class PreviewUpdater : HslUpdater
    {
        #region function protected override bool OnIsEnabled()
        /// <summary>
        /// Does not call the base check. The item is enabled only when an active frame exists and
        /// reports a valid active printer, so it stays disabled with no usable printer.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return false;
            }

            return app.IsValidActivePrinter();
        }
        #endregion function protected override bool OnIsEnabled()
    }
    #endregion class PreviewUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class PrintDlgUpdater : HslUpdater
    internal class PrintDlgUpdater : HslUpdater
    {
    }
    #endregion class PrintDlgUpdater : HslUpdater


    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertBrailleBaseUpdater : HslUpdater
    internal class ConvertBrailleBaseUpdater : HslUpdater
    {
        /// <summary>
        /// Shared by every ConvertBraille subclass. The TFOffice option hides the item; otherwise
        /// it is forced Visible, replacing the base result.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (widget.Engine.Framework.IsOption("TFOffice") == true)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class ConvertBrailleBaseUpdater : HslUpdater


    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertBrailleButtonUpdater : HslUpdater
    internal class ConvertBrailleButtonUpdater : ConvertBrailleBaseUpdater
    {
        #region function protected override bool OnIsEnabled()
        /// <summary>
        /// Inherits the option-based visibility from ConvertBrailleBaseUpdater. To be enabled, the
        /// base check must pass, an active frame must exist, and the frame must approve a fixed
        /// action id through IsEnabledAction.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return false;
            }

            return app.IsEnabledAction(53829, true);
        }
        #endregion function protected override bool OnIsEnabled()

        /// <summary>
        /// Supplies this updater's command name through the GetDRMCommandName override.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "ConvertBrailleButton";
        }
    }
    #endregion class ConvertBrailleButtonUpdater : HslUpdater


    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertBrailleCodeUpdater : HslUpdater
    internal class ConvertBrailleCodeUpdater : ConvertBrailleBaseUpdater
    {
    }
    #endregion class ConvertBrailleCodeUpdater : HslUpdater


    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertBrailleSelectedUpdater : HslUpdater
    internal class ConvertBrailleSelectedUpdater : ConvertBrailleBaseUpdater
    {
    }
    #endregion class ConvertBrailleSelectedUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertBrailleSettingDlgUpdater : HslUpdater
    internal class ConvertBrailleSettingDlgUpdater : ConvertBrailleBaseUpdater
    {
    }
    #endregion class ConvertBrailleSettingDlgUpdater : HslUpdater


    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SendButtonUpdater : HslUpdater
    internal class SendButtonUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// Only the DisableOnlineService option hides the send button; unlike the workspace
        /// updater, TFOffice alone does not.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("DisableOnlineService") == true)
            {
                return false;
            }
            return true;
        }

        #region function protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            // The IDC_SendSeparator sibling is looked up once and kept in step with the button:
            // hidden with it and shown with it. A missing separator is skipped.
            IView separatorView = widget.Parent.Find("IDC_SendSeparator", false);

            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                if (separatorView != null)
                {
                    separatorView.Visibility = AttrType.Visibility.Gone;
                }
                
                return;
            }
            else
            {
                widget.Visibility = AttrType.Visibility.Visible;
                if (separatorView != null)
                {
                    separatorView.Visibility = AttrType.Visibility.Visible;
                }
            }
        }
        #endregion function protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)

        /// <summary>
        /// Supplies this updater's command name through the GetDRMCommandName override.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "SendButton";
        }
    }
    #endregion class SendButtonUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SendMailFileDlgUpdater : HslUpdater
    internal class SendMailFileDlgUpdater : HslUpdater
    {
    }
    #endregion class SendMailFileDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ExitUpdater : HslUpdater
    internal class ExitUpdater : HslUpdater
    {
        #region function protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        /// <summary>
        /// Changes the caption only when the frame reports an OLE client application name. With no
        /// frame, or a null or empty name, the existing caption is kept.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            HslFrame app = HslApp.Instance.Current;
            if (app == null)
            {
                return;
            }

            string appName = app.GetOLEClientAppName();
            if (string.IsNullOrEmpty(appName))
            {
                return;
            }

            StringBuilder builder = new StringBuilder();

            // OLE 서버편집중 종료 문자열 생성
            string oleServerEditString = HslApp.StringManager.GetFormatString("IDS_OleServerExitFormat", ContainerType.Frame);
            // If the format resource is missing or empty, the builder stays empty and the button
            // caption becomes an empty string. Otherwise AppendFormat substitutes appName for the
            // format's {0} placeholder.
            if (!string.IsNullOrEmpty(oleServerEditString))
            {
                builder.AppendFormat(oleServerEditString, appName);
            }

            // The string is built for any widget type, but only a Button receives it as its
            // caption.
            if (widget is Hnc.Controls.Widgets.Button)
            {
                (widget as Hnc.Controls.Widgets.Button).Caption = builder.ToString();
            }
        }
        #endregion function protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
    }
    #endregion class ExitUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class RecentFileUpdater : HslUpdater
    internal class RecentFileUpdater : HslUpdater
    {
    }
    #endregion class RecentFileUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class DocSecurityDlgUpdater : HslUpdater
    internal class DocSecurityDlgUpdater : HslUpdater
    {
    }
    #endregion class DocSecurityDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class HelpUpdater : HslUpdater
    internal class HelpUpdater : HslUpdater
    {
    }
    #endregion class HelpUpdater : HslUpdater

    #region class BugBoardUpdater : HslUpdater
    internal class BugBoardUpdater : HslUpdater
    {
        /// <summary>
        /// Visibility is set in OnUpdate rather than OnVisible and depends only on the
        /// EnableBugBoard option: present shows the item, absent hides it.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget.Engine.Framework.IsOption("EnableBugBoard") == true)
            {
                widget.Visibility = AttrType.Visibility.Visible;
                return;
            }

            widget.Visibility = AttrType.Visibility.Gone;
        }
    }
    #endregion class BugBoardUpdater : HslUpdater

    #region class DeleteNonFileUpdater : HslUpdater
    internal class DeleteNonFileUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
	        if (widget == null)
            {
                return;
            }
  
            // When UseOtherAppRecentFileList is set, the recent list is requested with null
            // instead of this application's name. Only the size of the returned list is used.
            bool isConnected = widget.Engine.FrameSite.UseOtherAppRecentFileList;
            // 다른 프로세스를 가지고 오는 오피스는 일단 모든 폴더를 보여준다.
            int count = isConnected
                ? widget.Engine.RecentManager.GetRecentFileListInfos(null).Count
                : widget.Engine.RecentManager.GetRecentFileListInfos(widget.Engine.PathManager.AppName).Count;
   			// Enabled when at least one recent entry exists. For example, a count of 0 disables
   			// the item and a count of 3 enables it.
   			bool isEnable = 0 < count ? true : false;
    		widget.IsEnabled = isEnable;
		}
    }
    #endregion class DeleteNonFileUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class LanguageDlgUpdater : HslUpdater
    internal class LanguageDlgUpdater : HslUpdater
    {
        /// <summary>
        /// The reverse of the other TFOffice checks. With TFOffice the item is shown and enabled;
        /// without it the item is hidden and disabled, overriding the base result.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (widget.Engine.Framework.IsOption("TFOffice") == true)
            {
                widget.Visibility = AttrType.Visibility.Visible;
                widget.IsEnabled = true;
                return;
            }

            widget.Visibility = AttrType.Visibility.Gone;
            widget.IsEnabled = false;
        }
    }
    #endregion class LanguageDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class SendToTalkafeUpdater : HslUpdater
    internal class SendToTalkafeUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// Hidden when TFOffice and LightSize are both set, or when DisableOnlineService is set.
        /// For example, TFOffice alone stays visible, while TFOffice together with LightSize is
        /// hidden.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if ((widget.Engine.Framework.IsOption("TFOffice") == true
                && widget.Engine.Framework.IsOption("LightSize") == true)
                || widget.Engine.Framework.IsOption("DisableOnlineService") == true)
            {
                return false;
            }
            return true;
        }

        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class SendToTalkafeUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class CreateMovieDlgUpdater : HslUpdater
    internal class CreateMovieDlgUpdater : HslUpdater
    {
    }
    #endregion class CreateMovieDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class MellevanConnectDlgUpdater : HslUpdater
    internal class MellevanConnectDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// TFOffice, LightSize and TFCloud must all be set and DisableOnlineService must be unset;
        /// any one of these conditions failing hides the item.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("TFOffice") == false
                || widget.Engine.Framework.IsOption("LightSize") == false
                || widget.Engine.Framework.IsOption("TFCloud") == false
                || widget.Engine.Framework.IsOption("DisableOnlineService") == true)
            {
                return false;
            }
            return true;
        }

        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class MellevanConnectDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class DropboxDlgUpdater : HslUpdater
    internal class DropboxDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// Same four-part rule as the other cloud entries, keyed on EnableDropbox: TFOffice,
        /// LightSize and EnableDropbox set, and DisableOnlineService unset.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("TFOffice") == false
                || widget.Engine.Framework.IsOption("LightSize") == false
                || widget.Engine.Framework.IsOption("EnableDropbox") == false
                || widget.Engine.Framework.IsOption("DisableOnlineService") == true)
            {
                return false;
            }
            return true;
        }

        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            // Unlike its sibling updaters, this OnVisible does not return after hiding the button,
            // because the cloud-service group check below must still run.
            base.OnVisible(widget);
            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
            }
            else
            {
                widget.Visibility = AttrType.Visibility.Visible;
            }

            // 사용 가능한 클라우드 서비스가 없으면 클라우드 서비스 항목을 숨긴다.
            if (widget.Engine.Framework.IsOption("TFOffice") == false
                || widget.Engine.Framework.IsOption("LightSize") == false
                || (widget.Engine.Framework.IsOption("EnableDropbox") == false
                    && widget.Engine.Framework.IsOption("EnableGoogleDrive") == false
                    && widget.Engine.Framework.IsOption("EnableYandexDisk") == false))
            {
                // This runs regardless of the button's own visibility. The IDC_CloudService
                // sibling is hidden when TFOffice or LightSize is missing, or when none of the
                // three cloud enable options is set. Nothing here ever makes that sibling visible
                // again.
                IView cloudServiceView = widget.Parent.Find("IDC_CloudService", false);
                if (cloudServiceView != null)
                {
                    cloudServiceView.Visibility = AttrType.Visibility.Gone;
                }
            }
        }
    }
    #endregion class DropboxDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class LogInDropboxDlgUpdater : HslUpdater
    internal class LogInDropboxDlgUpdater : HslUpdater
    {
        /// <summary>
        /// Each update creates a proxy for the Dropbox service type, asks whether a session exists,
        /// and disposes the proxy. An existing session gets the log-out caption without an
        /// ellipsis; no session gets the log-in caption with one.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);
            Hnc.Controls.Widgets.Button button = widget as Hnc.Controls.Widgets.Button;
            HncOfficeModule.HncCloudServiceUtilProxy proxy = new HncOfficeModule.HncCloudServiceUtilProxy(HslAppModule.CloudServiceType.HslCloudDropbox);
            if (proxy.FindSession() == true)
            {
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_LogOutDropbox", false);
                button.IsElipsis = false;
            }
            else
            {
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_LogInDropbox", false);
                button.IsElipsis = true;
            }
            proxy.Dispose();
        }
    }
    #endregion class LogInDropboxDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class GoogleDriveDlgUpdater : HslUpdater
    internal class GoogleDriveDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// Same four-part rule as the Dropbox entry, keyed on EnableGoogleDrive instead of
        /// EnableDropbox.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("TFOffice") == false
                || widget.Engine.Framework.IsOption("LightSize") == false
                || widget.Engine.Framework.IsOption("EnableGoogleDrive") == false
                || widget.Engine.Framework.IsOption("DisableOnlineService") == true)
            {
                return false;
            }
            return true;
        }

        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class GoogleDriveDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class LogInGoogleDriveDlgUpdater : HslUpdater
    internal class LogInGoogleDriveDlgUpdater : HslUpdater
    {
        /// <summary>
        /// Same session check as the Dropbox login updater, using the Google Drive service type and
        /// its own log-in and log-out string ids.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);
            Hnc.Controls.Widgets.Button button = widget as Hnc.Controls.Widgets.Button;
            HncOfficeModule.HncCloudServiceUtilProxy proxy = new HncOfficeModule.HncCloudServiceUtilProxy(HslAppModule.CloudServiceType.HslCloudGoogleDrive);
            if (proxy.FindSession() == true)
            {
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_LogOutGoogleDrive", false);
                button.IsElipsis = false;
            }
            else
            {
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_LogInGoogleDrive", false);
                button.IsElipsis = true;
            }
            proxy.Dispose();
        }
    }
    #endregion class LogInGoogleDriveDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class YandexDiskDlgUpdater : HslUpdater
    internal class YandexDiskDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// Same four-part rule as the Dropbox entry, keyed on EnableYandexDisk instead of
        /// EnableDropbox.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("TFOffice") == false
                || widget.Engine.Framework.IsOption("LightSize") == false
                || widget.Engine.Framework.IsOption("EnableYandexDisk") == false
                || widget.Engine.Framework.IsOption("DisableOnlineService") == true)
            {
                return false;
            }
            return true;
        }

        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);
            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class YandexDiskDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class LogInYandexDiskDlgUpdater : HslUpdater
    internal class LogInYandexDiskDlgUpdater : HslUpdater
    {
        /// <summary>
        /// Same session check as the Dropbox login updater, using the Yandex Disk service type and
        /// its own log-in and log-out string ids.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            base.OnUpdate(widget, flag);
            Hnc.Controls.Widgets.Button button = widget as Hnc.Controls.Widgets.Button;
            HncOfficeModule.HncCloudServiceUtilProxy proxy = new HncOfficeModule.HncCloudServiceUtilProxy(HslAppModule.CloudServiceType.HslCloudYandexDisk);
            if (proxy.FindSession() == true)
            {
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_LogOutYandexDisk", false);
                button.IsElipsis = false;
            }
            else
            {
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_LogInYandexDisk", false);
                button.IsElipsis = true;
            }
            proxy.Dispose();
        }
    }
    #endregion class LogInYandexDiskDlgUpdater : HslUpdater

    /// <summary>
    /// 컨트롤의 동적 상태 변경을 제어하는 클래스입니다.
    /// </summary>
    #region class ConvertPictureToOfficeDlgUpdater : HslUpdater
    internal class ConvertPictureToOfficeDlgUpdater : HslUpdater, IOptionalVisibility
    {
        /// <summary>
        /// The TFOffice option alone hides this item.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget.Engine.Framework.IsOption("TFOffice") == true)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike the other OnVisible overrides in this file, base.OnVisible is not called, so the
        /// TFOffice test is the only thing deciding visibility.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (IsVisible(widget) == false)
            {
                widget.Visibility = AttrType.Visibility.Gone;
                return;
            }

            widget.Visibility = AttrType.Visibility.Visible;
        }
    }
    #endregion class ConvertPictureToOfficeDlgUpdater : HslUpdater
}

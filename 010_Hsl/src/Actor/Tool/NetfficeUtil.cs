/*
 * Static helpers for signing in to and out of Netffice, for saving and opening documents through
 * its file dialogs, and for checking whether its drive can be reached. Signing in runs a web-view
 * login dialog. After a confirmed login it downloads space configs if the server has a config zip
 * for this version, then signs in the translator session. Signing out runs the same steps in
 * reverse.
 */
using Hsl.Actor.Translate;
using Hsl.Actor.File;
using System;
using System.IO;
using System.Windows.Forms;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using Hnc.Office.Util;

using HncOfficeModule;
using HncParameterSetModule;
using HslAppModule;
using Hsl.Dlg;

namespace Hsl.Actor.Tool
{
    internal class NetfficeUtil
    {
        /// <summary>
        /// ShowDialog returns an object. Only a non-null boxed true counts as a successful login,
        /// and it is the only case that returns true.
        /// </summary>
        public static bool LoginNetffice()
        {
            if (!NetfficeLoginWebViewDlg.IsUsable())
                return false;

            NetfficeLoginWebViewDlg dlg = new NetfficeLoginWebViewDlg(HslApp.ControlEngine);
            object result = dlg.ShowDialog();
            if (result != null && (bool)result == true)
            {
                NetfficeUtilProxy session = new NetfficeUtilProxy();
                // The config path is built from the version name. For example, a version name "V"
                // gives "Windows/V/Configs.zip". Configs are downloaded only when that file
                // exists.
                if (session.IsConfigExist("TalretecSpaceConfig", string.Format("Windows/{0}/Configs.zip", HslApp.ControlEngine.PathManager.VersionName)))
                {
                    HncSpaceConfigUtil.DownloadConfigs(HslApp.ControlEngine);
                }
                TranslateUtil.LoginTranslatorSession();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing if the proxy is unusable or its protocol module fails to start. Otherwise
        /// it logs out of the space config first, then the Netffice session, then the translator.
        /// </summary>
        public static void LogoutNetffice()
        {
            NetfficeUtilProxy session = new NetfficeUtilProxy();

            if (!session.IsUsable())
                return;

            if (!session.InitProtocolModule())
                return;

            HncSpaceConfigUtil.Logout(HslApp.ControlEngine);
            session.NetfficeLogout();

            TranslateUtil.LogoutTranslatorSession();
        }

        /// <summary>
        /// The default file name is the file-name part of item 16384 when that item exists.
        /// Otherwise a new name is generated from the frame's current path and read-only state.
        /// </summary>
        public static void ShowNetfficeSaveDlg(HncParameterSet engineSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            string name;
            if (!engineSet.ItemExist(16384))
            {
                name = SaveActorUtil.MakeNewFileName(frame, frame.GetDocumentPath(), frame.IsReadOnlyFile());
            }
            else
                name = Path.GetFileName(engineSet.GetString(16384));


            // 检测是否需要输入文档保存密码
            if (frame.GetDocumentPath() == string.Empty && HslApp.Instance.AppProxy.IsSavePasswordOption())
            {
                // Runs only for a document that has never been saved (empty path) when the
                // save-password option is on.
                HslApp.ActorManager.Run("DocPasswordDlg", null);
            }

            // The dialog is disposed on both paths: after an unusable check and after the dialog
            // is shown.
            NetfficeFileDlg dlg = new NetfficeFileDlg(HslApp.ControlEngine, CommonNetfficeFileDlg.NetfficeDlgType.Save);
            if (!dlg.IsUsable())
            {
                dlg.Dispose();
                return;
            }
            string strFilter = HslApp.ControlEngine.StringManager.GetString("IDS_SaveFileFilter");
            dlg.AddFilter(strFilter);
            dlg.SetDefaultFileName(name);
            object result = dlg.ShowDialog();
            bool bRet = result != null && (bool)result == true;
            if (bRet)
            {
                string fileName = dlg.GetPathName();
                if (!String.IsNullOrEmpty(fileName))
                {
                    // Saves only when the dialog was confirmed and returned a non-empty path.
                    HslFileManager.Instance.SaveDocument(frame, fileName, false);
                }
            }
            dlg.Dispose();
        }

        public static void ShowNetfficeOpenDlg()
        {
            // Mirrors ShowNetfficeSaveDlg. The all-files filter is added before the open-file
            // filter, and ".pptx" is set as the default extension.
            NetfficeFileDlg dlg = new NetfficeFileDlg(HslApp.ControlEngine, CommonNetfficeFileDlg.NetfficeDlgType.Open);
            if (!dlg.IsUsable())
            {
                dlg.Dispose();
                return;
            }
            string strFilterAll = HslApp.ControlEngine.StringManager.GetString("IDS_AllFileFilter");
            string strFilter = HslApp.ControlEngine.StringManager.GetString("IDS_OpenFileFilter");
            dlg.AddFilter(strFilterAll);
            dlg.AddFilter(strFilter);
            dlg.SetDefaultExt(".pptx");
            object result = dlg.ShowDialog();
            bool bRet = result != null && (bool)result == true;
            if (bRet)
            {
                string fileName = dlg.GetPathName();
                if (!String.IsNullOrEmpty(fileName))
                {
                    HslFileManager.Instance.OpenDocument(fileName, true, false, false, false);
                }
            }
            dlg.Dispose();
        }

        // 判断是否启用netffice驱动器
        public static bool CheckEnableWeb()
        {
            // The proxy is used here only to supply the drive URL for the connectivity check.
            NetfficeUtilProxy netffice = new NetfficeUtilProxy();
            // 判断是否可以连接到服务器
            EnableWebState state = HelpUtil.CheckEnableWeb(HslApp.ControlEngine, netffice.GetNetfficeDriveUrl(), "IDS_InternetCheck", "IDS_AppName", true);
            // A failed connection shows a warning and returns false. The Unable state returns
            // false with no message. Every other state returns true.
            if (state == EnableWebState.ConnectFailed)
            {
                string strMessage = HslApp.ControlEngine.StringManager.GetString("IDS_TRANS_STATUS_NETWORK_CONNECTION_FAILED");
                HslApp.ControlEngine.Framework.WarningMessage(strMessage, HslApp.ControlEngine.StringManager.AppName);
                return false;
            }

            if (state == EnableWebState.Unable)  // 如果未联网无权限启用网络，那就直接返回
                return false;

            return true;
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;

using Talretec.Controls;
using Talretec.Controls.Views;
using Talretec.Framework;
using Talretec.Office.Dlg;
using Talretec.Office.Util;
using Talretec.Office.Res;

using TalretecOfficeModule;
using TalretecParameterSetModule;
using LanneliaAppModule;
using Lannelia.Ipc;
using Lannelia.Dlg;
using Lannelia.Actor.File;
using Lannelia.Actor.Translate;

namespace Lannelia.Actor.Tool
{
    internal class NetfficeUtil
    {
        /// <summary>
        /// Returns true only when the login dialog returns true. An unusable dialog, a null result
        /// or a cancel all return false before any config download or translator login happens.
        /// </summary>
        public static bool LoginNetffice()
        {
            if (!NetfficeLoginWebViewDlg.IsUsable())
                return false;

            NetfficeLoginWebViewDlg dlg = new NetfficeLoginWebViewDlg(LanneliaApp.ControlEngine);
            object result = dlg.ShowDialog();
            // ShowDialog returns an object, so it is null-checked before the cast to bool.
            if (result != null && (bool)result == true)
            {
                NetfficeUtilProxy session = new NetfficeUtilProxy();
                // The config archive path includes the running version name, so each version looks
                // up its own configs. Configs are downloaded only when that archive exists.
                if (session.IsConfigExist("TalretecSpaceConfig", string.Format("Windows/{0}/Configs.zip", LanneliaApp.ControlEngine.PathManager.VersionName)))
                {
                    TalretecSpaceConfigUtil.DownloadConfigs(LanneliaApp.ControlEngine);
                }
                TranslateUtil.LoginTranslatorSession();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing when the session is unusable or its protocol module fails to start. In that
        /// case the local config logout and the translator logout are skipped too.
        /// </summary>
        public static void LogoutNetffice()
        {
            NetfficeUtilProxy session = new NetfficeUtilProxy();

            if (!session.IsUsable())
                return;

            if (!session.InitProtocolModule())
                return;

            // Config logout runs before the drive logout, and the translator session is closed
            // last.
            TalretecSpaceConfigUtil.Logout(LanneliaApp.ControlEngine);
            session.NetfficeLogout();

            TranslateUtil.LogoutTranslatorSession();
        }

        /// <summary>
        /// Item 16384 in engineSet, when present, gives the default file name, and only its
        /// file-name part is used. Otherwise a new name is made from the frame's path and read-only
        /// state.
        /// </summary>
        public static void ShowNetfficeSaveDlg(TalretecParameterSet engineSet)
        {
            LanneliaFrame frame = LanneliaApp.Instance.Current;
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
            if (frame.GetDocumentPath() == string.Empty && LanneliaApp.Instance.AppProxy.IsSavePasswordOption())
            {
                // A document with no path yet may ask for a save password before the drive dialog
                // opens.
                LanneliaApp.ActorManager.Run("DocPasswordDlg", null);
            }

            NetfficeFileDlg dlg = new NetfficeFileDlg(LanneliaApp.ControlEngine, CommonNetfficeFileDlg.NetfficeDlgType.Save);
            // The dialog is disposed on every exit path, including when it is unusable.
            if (!dlg.IsUsable())
            {
                dlg.Dispose();
                return;
            }
            string strFilter = LanneliaApp.ControlEngine.StringManager.GetString("IDS_SaveFileFilter");
            dlg.AddFilter(strFilter);
            dlg.SetDefaultFileName(name);
            object result = dlg.ShowDialog();
            bool bRet = result != null && (bool)result == true;
            if (bRet)
            {
                string fileName = dlg.GetPathName();
                // An empty path from a confirmed dialog saves nothing.
                if (!String.IsNullOrEmpty(fileName))
                {
                    LanneliaFileManager.Instance.SaveDocument(frame, fileName);
                }
            }
            dlg.Dispose();
        }

        public static void ShowNetfficeOpenDlg()
        {
            NetfficeFileDlg dlg = new NetfficeFileDlg(LanneliaApp.ControlEngine, CommonNetfficeFileDlg.NetfficeDlgType.Open);
            if (!dlg.IsUsable())
            {
                dlg.Dispose();
                return;
            }
            string strFilterAll = LanneliaApp.ControlEngine.StringManager.GetString("IDS_AllFileFilter");
            string strFilter = LanneliaApp.ControlEngine.StringManager.GetString("IDS_OpenFileFilter");
            dlg.AddFilter(strFilterAll);
            dlg.AddFilter(strFilter);
            // The all-files filter is added before the open filter, and .pptx is the default
            // extension.
            dlg.SetDefaultExt(".pptx");
            object result = dlg.ShowDialog();
            bool bRet = result != null && (bool)result == true;
            if (bRet)
            {
                string fileName = dlg.GetPathName();
                if (!String.IsNullOrEmpty(fileName))
                {
                    LanneliaFileManager.Instance.OpenDocument(fileName);
                }
            }
            dlg.Dispose();
        }

        // 判断是否启用netffice驱动器
        public static bool CheckEnableWeb()
        {
            NetfficeUtilProxy netffice = new NetfficeUtilProxy();
            // 判断是否可以连接到服务器
            EnableWebState state = HelpUtil.CheckEnableWeb(LanneliaApp.ControlEngine, netffice.GetNetfficeDriveUrl(), "IDS_InternetCheck", "IDS_AppName", true);
            // A failed connection shows a warning and returns false. An Unable state returns false
            // with no message here.
            if (state == EnableWebState.ConnectFailed)
            {
                string strMessage = LanneliaApp.ControlEngine.StringManager.GetString("IDS_TRANS_STATUS_NETWORK_CONNECTION_FAILED");
                LanneliaApp.ControlEngine.Framework.WarningMessage(strMessage, LanneliaApp.ControlEngine.StringManager.AppName);
                return false;
            }

            if (state == EnableWebState.Unable)  // 如果未联网无权限启用网络，那就直接返回
                return false;

            return true;
        }
    }
}

/*
 * Shows the cloud-service save and open dialogs and toggles sign-in for a given service type. Each
 * method builds its own HncCloudServiceUtilProxy and initialises its protocol module. When no
 * session exists and the internet check passes, it starts sign-in and then looks for the session
 * again. The file dialogs appear only once that second lookup finds a session, and the chosen path
 * goes to HslFileManager, which saves the current frame or opens the document. The proxy is
 * disposed at the end of each method.
 */
using System.Text;
using Hnc.Controls;
using Hnc.Office.Util;
using Hnc.Office.Dlg;
using HncOfficeModule;
using Hsl.Dlg;
using System.IO;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Actor.File
{
    class NetworkFileDlgUtil
    {
        /// <summary>
        /// The save dialog needs a current frame; with none it returns at once without touching the
        /// cloud service.
        /// </summary>
        public static int ShowNetworkFileSaveDlg(CloudServiceType serviceType, HncParameterSet engineSet)
        {
            int res = 0;

            HslFrame curFrame = HslApp.Instance.Current;
            if (curFrame == null) return res;

            HncCloudServiceUtilProxy cloudUtil = new HncCloudServiceUtilProxy(serviceType);

            if (!cloudUtil.InitProtocolModule()) return res;

            if (!cloudUtil.FindSession())
            {
                if (CloudServiceUtil.CheckInternetConnected(HslApp.ControlEngine, cloudUtil))
                    CloudServiceUtil.SignInCloudService(HslApp.ControlEngine, serviceType);
            }

            // FindSession is asked again because the sign-in above may have created the session;
            // if sign-in was cancelled or the connection check failed, no dialog is shown.
            if (cloudUtil.FindSession())
            {
                string fileName;
                // The suggested name is the file-name part of the path passed in under
                // CONST_SN_FILEPATH, or of the document title when no set or tag is given; for
                // example a path ending in deck.pptx suggests deck.pptx with its folders dropped.
                if (engineSet != null && engineSet.ItemExist(Hnc.ParameterTagConstant.CONST_SN_FILEPATH))
                    fileName = Path.GetFileName(engineSet.GetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH));
                else
                    fileName = Path.GetFileName(curFrame.GetDocumentTitle());

                HshowNetworkFileDlg dlg = new HshowNetworkFileDlg(HslApp.ControlEngine, NetworkFileDlg.NetworkFileDlgType.Save, serviceType);
                string filter = HslApp.ControlEngine.StringManager.GetString("IDS_SaveFileFilter");
                dlg.AddFilter(filter);
                dlg.SetDefaultFileName(fileName);
                if (dlg.ShowDialog() == true)
                {
                    string filePath = dlg.GetPathName();
                    // A confirmed dialog that returns an empty path saves nothing.
                    if (!string.IsNullOrEmpty(filePath))
                        HslFileManager.Instance.SaveDocument(curFrame, filePath, true);
                }
                dlg.Dispose();
            }
            cloudUtil.Dispose();

            return res;
        }

        public static bool ShowNetworkFileOpenDlg(CloudServiceType serviceType)
        {
            bool ret = false;

            HncCloudServiceUtilProxy cloudUtil = new HncCloudServiceUtilProxy(serviceType);

            if (!cloudUtil.InitProtocolModule()) return false;

            if (!cloudUtil.FindSession())
            {
                if (CloudServiceUtil.CheckInternetConnected(HslApp.ControlEngine, cloudUtil))
                    CloudServiceUtil.SignInCloudService(HslApp.ControlEngine, serviceType);
            }

            if (cloudUtil.FindSession())
            {
                HshowNetworkFileDlg dlg = new HshowNetworkFileDlg(HslApp.ControlEngine, NetworkFileDlg.NetworkFileDlgType.Open, serviceType);
                string filter_allFile = HslApp.ControlEngine.StringManager.GetString("IDS_AllFileFilter");
                dlg.AddFilter(filter_allFile);
                string filter = HslApp.ControlEngine.StringManager.GetString("IDS_OpenFileFilter");
                dlg.AddFilter(filter);
                // The all-files filter is added before the open-file filter, and .pptx is the
                // default extension.
                dlg.SetDefaultExt(".pptx");
                if (dlg.ShowDialog() == true)
                {
                    string filePath = dlg.GetPathName();
                    if (!string.IsNullOrEmpty(filePath))
                        HslFileManager.Instance.OpenDocument(filePath, true, false, false, false);
                }
                dlg.Dispose();
            }
            cloudUtil.Dispose();

            return ret;
        }

        public static void LogInOut(CloudServiceType serviceType)
        {
            HncCloudServiceUtilProxy cloudUtil = new HncCloudServiceUtilProxy(serviceType);

            if (!cloudUtil.InitProtocolModule()) return;

            if (cloudUtil.FindSession()) // 로그인 된 상태
            {
                // When signed in, the user confirms sign-out in a message naming the account. On
                // OK the last-used folder stored for this service, keyed by the enum name, is
                // cleared before logging out; Cancel leaves the session in place.
                string questionMsg = string.Format(HslApp.ControlEngine.StringManager.GetFormatString("IDS_SignOutQuestion", ContainerType.Document), cloudUtil.GetAccountId());

                Hnc.Controls.MessageBox.Result result = Hnc.Controls.MessageBox.Show(
                                                       HslApp.ControlEngine,
                                                       questionMsg,
                                                       HslApp.ControlEngine.StringManager.AppName,
                                                       Hnc.Controls.MessageBox.ButtonStyle.OKCancel,
                                                       Hnc.Controls.MessageBox.IconStyle.Warning, null);
                if (result == Hnc.Controls.MessageBox.Result.Ok)
                {
                    HslApp.ControlEngine.RecentManager.ClearTFCLastDirPath(serviceType.ToString()); 
                    cloudUtil.Logout();
                }
            }
            else
            {
                if (CloudServiceUtil.CheckInternetConnected(HslApp.ControlEngine, cloudUtil))
                {
                    CloudServiceUtil.SignInCloudService(HslApp.ControlEngine, serviceType);
                }
            }
            cloudUtil.Dispose();
        }
    }
}

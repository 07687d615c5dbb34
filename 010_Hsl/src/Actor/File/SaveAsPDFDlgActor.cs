/*
 * Picks the PDF target path for the engine's export action. A caller path containing
 * NetfficeServerUrl, with a session found for it, is chosen in the Netffice save dialog. Otherwise
 * the local PDF save dialog is shown, seeded with the caller's path. Either way the chosen path is
 * written to CONST_SN_FILEPATH and OnPopup returns CLOSE; a cancel or an empty choice returns
 * NONE.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using HslAppModule;
using Hsl.Dlg;
using Hnc.Office.Util;

namespace Hsl.Actor.File
{
    class SaveAsPDFDlgActor : HslDlgActor
    {
        override protected int OnPopup(ref HncParameterSet engineSet)
        {
            string docFileNamePath = "";
            bool isCommunicate = false;
            if (engineSet != null)
            {
                if (engineSet.ItemExist((int)Hnc.ParameterTagConstant.CONST_SN_FILEPATH))
                    docFileNamePath = engineSet.GetString((int)Hnc.ParameterTagConstant.CONST_SN_FILEPATH);

                // The communicate flag is passed only to the local dialog.
                if (engineSet.ItemExist((int)Hnc.ParameterTagConstant.CONST_SN_COMMUNICATE))
                {
                    isCommunicate = (engineSet.GetUInt((int)Hnc.ParameterTagConstant.CONST_SN_COMMUNICATE) == 0) ? false : true;
                }
            }

            // Netffice
            if (!string.IsNullOrEmpty(docFileNamePath) && docFileNamePath.Contains(HslApp.PathManager.NetfficeServerUrl))
            {
                NetfficeUtilProxy netUtil = new NetfficeUtilProxy();
                // An unusable proxy or a failed protocol init stops with NONE, but a missing
                // session falls through to the local dialog.
                if (!netUtil.IsUsable()) return (int)ActorState.NONE;

                if (!netUtil.InitProtocolModule()) return (int)ActorState.NONE;

                if (netUtil.FindSessionByNetfficeDriveUrl())
                {
                    string selectedNetfficeFilePath = OpenNetfficeFileDialog();

                    if (string.IsNullOrEmpty(selectedNetfficeFilePath))
                        return (int)ActorState.NONE;

                    engineSet.SetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH, selectedNetfficeFilePath);

                    return (int)ActorState.CLOSE;
                }
            }

            HslFileDialogManager.HslFileDialogInfo saveDialogInfo = null;
            // A false return from the manager, or a missing or empty file name, returns NONE.
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SavePdf, docFileNamePath, out saveDialogInfo, false, isCommunicate))
            {
                if (saveDialogInfo == null) return (int)ActorState.NONE;

                if (string.IsNullOrEmpty(saveDialogInfo.FileName)) return (int)ActorState.NONE;

                engineSet.SetString((int)Hnc.ParameterTagConstant.CONST_SN_FILEPATH, saveDialogInfo.FileName);

                // Choosing to open the PDF after saving sets the attribute tag to 1.
                if( saveDialogInfo.SavePDFAndOpen )
                    engineSet.SetUInt( (int)Hnc.ParameterTagConstant.CONST_SN_ATT, 6, 1u );

                return (int)ActorState.CLOSE;
            }
            return (int)ActorState.NONE;
        }

        private string OpenNetfficeFileDialog()
        {
            HslFrame curFrame = HslApp.Instance.Current;
            if (curFrame == null) return "";

            // The default name is the document's file name, or its title when it has no path, with
            // the extension changed to .pdf; so C:\deck\plan.pptx suggests plan.pdf. Each failure
            // returns an empty string, which OnPopup treats as a cancel.
            string docFileNamePath = curFrame.GetDocumentPath();
            string newFileName;
            if ( docFileNamePath != null && docFileNamePath != "") 
                newFileName = Path.GetFileName(docFileNamePath);
            else
                newFileName = curFrame.GetDocumentTitle();

            newFileName = Path.ChangeExtension(newFileName, ".pdf");

            NetfficeFileDlg dlg = new NetfficeFileDlg(HslApp.ControlEngine, Hnc.Office.Dlg.CommonNetfficeFileDlg.NetfficeDlgType.Save);
            if (!dlg.IsUsable()) return "";

            string filter = HslApp.ControlEngine.StringManager.GetString("IDS_SavePdfFilter");
            dlg.AddFilter(filter);

            dlg.SetDefaultFileName(newFileName);
            if (dlg.ShowDialog() == true)
            {
                return dlg.GetPathName();
            }
            return "";
        }
    }
}

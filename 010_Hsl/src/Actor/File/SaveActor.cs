/*
 * Saves the current presentation. OnPopup settles the target path in the parameter set, and after
 * the engine writes the file OnExecute puts it first in the recent list. OnPopup fills in a
 * suggested path when the caller gave none, returns CLOSE with no dialog for an export call whose
 * type is 0, and otherwise pauses autosave around SaveFileDialog. SaveFileDialog loops until a
 * path passes every check or the user gives up, and writes the accepted path back under
 * CONST_SN_FILEPATH. The Show helpers build messages from format strings and report the user's
 * answer.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using Hsl.Util;
using HslAppModule;

namespace Hsl.Actor.File
{
    class SaveActor : HslDlgActor
    {
        override protected int OnPopup(ref HncParameterSet engineSet)
        {
            if (engineSet == null) return (int)ActorState.NONE;

            HslFrame curFrame = HslApp.Instance.Current;
            if (curFrame == null) return (int)ActorState.NONE;

            HslAppModule.HslMarker marker = curFrame.GetMarker();
            if (marker == null) return (int)ActorState.NONE;

            string docFileNamePath = curFrame.GetDocumentPath();

            //save file name 구하기
            if (!engineSet.ItemExist(Hnc.ParameterTagConstant.CONST_SN_FILEPATH))
            {
                string newSaveFileName = SaveActorUtil.MakeNewFileName(curFrame, docFileNamePath, curFrame.IsReadOnlyFile());
                engineSet.SetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH, newSaveFileName);
            }

            // 내 보내기에서의 호출 처리 구분
            if (engineSet.ItemExist((int)ExportParameterTag.CONST_SN_TYPE))
            {
                if (engineSet.GetUInt((int)ExportParameterTag.CONST_SN_TYPE) == 0)
                    return (int)ActorState.CLOSE;
            }

            // Autosave is paused only while the path is being chosen, and it is resumed before the
            // result is checked, so a cancel still resumes it.
            curFrame.AutoSave.Pause();
            var res = SaveFileDialog(marker, ref engineSet, docFileNamePath, false);
            curFrame.AutoSave.Resume();
            if (!res) return (int)ActorState.NONE;

            return (int)ActorState.CLOSE;
        }

        /// <summary>
        /// The file the engine wrote goes first in the recent list with the page worked on, as the file manager's save puts it.
        /// </summary>
        override protected bool OnExecute(HncParameterSet set)
        {
            if (!base.OnExecute(set))
                return false;

            // A negative working page index is clamped, so -1 is stored as page 0; page 0 is also
            // used when there is no current frame or marker.
            HslFrame curFrame = HslApp.Instance.Current;
            HslAppModule.HslMarker marker = curFrame != null ? curFrame.GetMarker() : null;
            HslFileManager.Instance.AddLastFile(set.GetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH), marker != null ? Math.Max(0, marker.GetWorkingPageIndex()) : 0);
            return true;
        }

        protected virtual bool SaveFileDialog(HslAppModule.HslMarker marker, ref HncParameterSet engineSet, string docFilePath, bool isSaveAs)
        {
            // Starts true and is cleared once the user accepts writing over an existing read-only
            // file, so later passes of the loop do not ask again.
            bool checkReadOnly = true;

            string newFileName = engineSet.GetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH);
            string saveFilePath = null;

            // The communicate tag is read once, outside the loop, and only steers the save dialog.
            bool CommunicateFlag = false;
            if (engineSet.ItemExist((int)CommunicateParameterTag.CONST_SN_COMMUNICATE))
            {
                CommunicateFlag = (engineSet.GetUInt((int)CommunicateParameterTag.CONST_SN_COMMUNICATE) == 0) ? false : true;
            }

            // Each pass picks a path and runs the checks below. A continue restarts with a fresh
            // pick, a break accepts the path, and return false rejects the save.
            while (true)
            {
                bool fileDialogFlag = true;
                // The dialog tag is read again on every pass. When it is 0, the path is taken from
                // the parameter set, falling back to the document path, and the save fails if both
                // are empty.
                if (engineSet.ItemExist((int)Hnc.ParameterTagConstant.CONST_SN_DIALOG))
                {
                    fileDialogFlag = (engineSet.GetUInt((int)Hnc.ParameterTagConstant.CONST_SN_DIALOG) == 0) ? false : true;
                }

                if (fileDialogFlag)
                {
                    if (!OnPopupSaveDlg(newFileName, CommunicateFlag, out saveFilePath))
                        return false;
                }
                else
                {
                    if (!string.IsNullOrEmpty(newFileName))
                        saveFilePath = newFileName;
                    else
                        saveFilePath = docFilePath;

                    if (string.IsNullOrEmpty(saveFilePath))
                        return false;
                }

                // With the dialog in use, a confirmed dialog that gives an empty name skips every
                // check, and the loop shows the dialog again.
                if (!string.IsNullOrEmpty(saveFilePath))
                {
                    if (marker.IsTempFile())
                    {
                        // if temporary file
                        string temporarySaveFilePath = marker.GetTempFilePath();
                        // Paths are compared with string.Compare, which is case-sensitive, so
                        // A.pptx and a.pptx count as different files here and in the checks below.
                        if (string.Compare(temporarySaveFilePath, saveFilePath) == 0)
                        {
                            string strMessage = HslApp.StringManager.GetString("IDS_TempFileWarningMsg", false);
                            Hnc.Controls.MessageBox.Show(HslApp.ControlEngine, strMessage, HslApp.ControlEngine.StringManager.AppName, Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Warning);
                            continue;
                        }
                    }

                    // When the document embeds fonts and the chosen format cannot keep them,
                    // declining the warning relocks the document file if it has a path and goes
                    // back for another path.
                    if (marker.IsEmbeddedFontSave() && !HslPathUtil.IsEnableFontEmbeddingFile(saveFilePath))
                    {
                        if (!ShowEmbeddedFontWarningMessageBox(saveFilePath))
                        {
                            if (!string.IsNullOrEmpty(docFilePath))
                                marker.LockDocumentFile();

                            continue;
                        }
                    }

                    //save as theme file
                    if (HslPathUtil.IsThemeFile(saveFilePath))
                        break;

                    // Theme paths have already been accepted above, without any of the later
                    // checks. In save-as, picking the document's own path unlocks its file before
                    // the read-only check.
                    if (isSaveAs && (string.Compare(saveFilePath, docFilePath) == 0))
                    {
                        marker.UnlockDocumentFile(false);
                    }

                    // Writing a read-only document back to its own path warns, then loops for
                    // another path when the dialog is in use, and fails otherwise.
                    if (marker.IsReadOnlyFile() && (string.Compare(saveFilePath, docFilePath) == 0))
                    {
                        ShowCannotWriteReadOnlyMessage(saveFilePath);
                        if (!fileDialogFlag) return false;
                    }
                    else
                    {
                        // When a different path is already open in this application, the user is
                        // asked. Answering 1 goes back for a new path; any other answer relocks
                        // the document file and fails the save.
                        if (string.Compare(saveFilePath, docFilePath) != 0 && HslApp.Instance.FindDocumentOpened(saveFilePath) != -1)
                        {
                            if (ShowAlreadyMessageBox(saveFilePath))
                                continue;

                            if (!string.IsNullOrEmpty(docFilePath))
                                marker.LockDocumentFile();

                            return false;
                        }
                        else if (Hnc.Office.Util.PathUtil.IsWebPath(saveFilePath) && saveFilePath.Contains(HslApp.PathManager.NetfficeServerUrl))
                        {
                        }
                        else
                        {
                            // Web paths that contain NetfficeServerUrl skip these file-system
                            // checks and go straight to break.
                            FileInfo fi = new FileInfo(saveFilePath);
                            if (fi.Exists && ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly))
                            {
                                // Only the first read-only target in a save is asked about.
                                // Declining relocks the document file and fails; accepting lets
                                // the save write over the file.
                                if (checkReadOnly)
                                {
                                    if (!ShowCheckReadOnlyFile(saveFilePath, docFilePath, checkReadOnly))
                                    {
                                        if (!string.IsNullOrEmpty(docFilePath))
                                            marker.LockDocumentFile();

                                        return false;
                                    }

                                    checkReadOnly = false;
                                }
                            }

                            // Declining the old-format warning returns to the dialog, or fails the
                            // save when no dialog is in use.
                            if (!ShowCheckLowVersionSaveMessage(saveFilePath))
                            {
                                if (fileDialogFlag) continue;
                                return false;
                            }
                        }
                        break;
                    }
                }
            }

            // Only an accepted path reaches here, and it replaces the suggested name in the set.
            engineSet.SetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH, saveFilePath);

            return true;
        }

        protected bool OnPopupSaveDlg(string newFileName, bool isCommuniting, out string saveFilePath, HslFileDialogManager.Type dlgType = HslFileDialogManager.Type.FileSave)
        {
            // The out path stays empty unless the dialog was confirmed. A confirmed dialog still
            // returns true with whatever FileName it holds, which may be empty.
            saveFilePath = string.Empty;

            HslFileDialogManager.HslFileDialogInfo saveDialogInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(dlgType, newFileName, out saveDialogInfo, false, isCommuniting))
            {
                if (saveDialogInfo == null) return false;

                saveFilePath = saveDialogInfo.FileName;

                return true;
            }
            return false;
        }

        protected void ShowCannotWriteReadOnlyMessage(string filePath)
        {
            StringBuilder szMsg = new StringBuilder();
            // Nothing is shown when the format string resource is empty.
            string strMsg = HslApp.StringManager.GetFormatString("IDS_FileCantWriteReadonly", ContainerType.Document);
            if (!string.IsNullOrEmpty(strMsg))
            {
                szMsg.AppendFormat(strMsg, filePath);
                HslApp.Framework.WarningMessage(szMsg.ToString());
            }
        }

        protected bool ShowAlreadyMessageBox(string fileName)
        {
            StringBuilder szMsg = new StringBuilder();
            // Returns true only when the message is answered with 1, which sends the caller back
            // for another path; a missing format string counts as false.
            string strMsg = HslApp.StringManager.GetFormatString("IDS_AlreadyOpen", ContainerType.Document);
            if (!string.IsNullOrEmpty(strMsg))
            {

                szMsg.AppendFormat(strMsg, fileName);
                if (HslApp.Framework.InfoMessage(szMsg.ToString(), "", (int)1) != 1) return false;
                return true;
            }
            return false;
        }

        protected bool ShowCheckReadOnlyFile(string newFilePath, string docFilePath, bool isCheckReadOnlyFirst)
        {
            // The first-time form returns false when the message is answered with 1. The other
            // form only warns with the document path and returns true, as does a missing format
            // string.
            if (isCheckReadOnlyFirst)
            {
                StringBuilder szMsg = new StringBuilder();
                string strMsg = HslApp.StringManager.GetFormatString("IDS_ReadonlyFirst", ContainerType.Document);
                if (!string.IsNullOrEmpty(strMsg))
                {
                    szMsg.AppendFormat(strMsg, newFilePath);
                    if (HslApp.Framework.InfoMessage(szMsg.ToString(), "", (int)1) == 1) return false;
                }
            }
            else
            {
                StringBuilder szMsg = new StringBuilder();
                string strMsg = HslApp.StringManager.GetFormatString("IDS_CantWriteReadonly", ContainerType.Document);
                if (!string.IsNullOrEmpty(strMsg))
                {
                    szMsg.AppendFormat(strMsg, docFilePath);
                    HslApp.Framework.WarningMessage(szMsg.ToString());
                }
            }
            return true;
        }

        // 폰트 임베딩 : 경고메시지 처리
        protected bool ShowEmbeddedFontWarningMessageBox(string fileName)
        {
            // Returns true only when the message is answered with 1; an empty format string
            // returns false without showing anything.
            StringBuilder szMsg = new StringBuilder();
            string strMsg = HslApp.StringManager.GetFormatString("IDS_FILE_EMBEDDEDFONT_WARNING", ContainerType.Document);
            if (!string.IsNullOrEmpty(strMsg))
            {
                szMsg.AppendFormat(strMsg, fileName);
                if (HslApp.Framework.InfoMessage(szMsg.ToString(), "", (int)1) != 1) return false;
                return true;
            }
            return false;
        }

        private bool ShowCheckLowVersionSaveMessage(string filePath)
        {
            // Only old formats are warned about, and among them only the hpt, ppt and odp types
            // have a name key; other old types pass. The type name fills both format slots. An
            // empty format string still shows an empty warning, and its answer decides the result.
            if (HslPathUtil.IsOldFileType(filePath))
            {
                string formatTypeKey = null;
                if (HslPathUtil.IsHptFile(filePath))
                {
                    formatTypeKey = "IDS_HptType";
                }
                else if (HslPathUtil.IsPowerPoint2003File(filePath))
                {
                    formatTypeKey = "IDS_PptType";
                }
                else if (HslPathUtil.IsOdpFile(filePath))
                {
                    formatTypeKey = "IDS_OdpType";
                }
                else
                {
                    return true;
                }

                string formatTypeName = HslApp.StringManager.GetString(formatTypeKey, false);

                StringBuilder szMsg = new StringBuilder();
                string strMsg = HslApp.StringManager.GetFormatString("IDS_WarningOldSave", ContainerType.Document);
                if (!string.IsNullOrEmpty(strMsg))
                {
                    szMsg.AppendFormat(strMsg, formatTypeName, formatTypeName);
                }
                if (HslApp.Framework.WarningMessage(szMsg.ToString(), "", (int)1) != 1) return false;
                return true;
            }
            return true;
        }
    }
}

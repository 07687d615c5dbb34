/*
 * Shares the current document through HncSpaceDocShareUtil. If the document is not yet in the
 * space, the user must confirm an upload, after which the document is saved and its path is
 * checked again. The returned share link is opened only after the CloseDocument actor succeeds.
 */
using System.Diagnostics;

using Hnc.Controls;
using Hnc.Office.Util;

namespace Hsl.Actor.Frame
{
    internal class HncSpaceDocShareDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (!HncSpaceDocShareUtil.IsUsable())
                return false;

            string drmId = null;
            string path = HslApp.Instance.Current.GetDocumentPath();
            if(!HncSpaceDocShareUtil.IsExistHncSpace(path, out drmId))
            {
                // 문서 파일 드라이브 연동
                if (MessageBox.Show(HslApp.ControlEngine, HslApp.ControlEngine.StringManager.GetString("IDS_NeedToUploadFileMessage"), HslApp.ControlEngine.StringManager.AppName) != MessageBox.Result.OK)
                    return false;

                if (!HncSpaceDocShareUtil.DocSave(HslApp.ControlEngine, path))
                    return false;

                // 다시 경로 체크          
                path = HslApp.Instance.Current.GetDocumentPath();
                // The path is read again after DocSave, and the check runs on that new value.
                // Failing the check a second time ends the run with false.
                if (!HncSpaceDocShareUtil.IsExistHncSpace(path, out drmId))
                    return false;                
            }

            string url = string.Empty;
            if (!HncSpaceDocShareUtil.DocShare(HslApp.ControlEngine, drmId, out url))
                return false;

            // An empty link still returns true, and the document is not closed.
            if(!string.IsNullOrEmpty(url))
            {
                if(HslApp.ControlEngine.ActorManager.Run("CloseDocument", null))
                    Process.Start(url);
            }

            return true;
        }
    }
}

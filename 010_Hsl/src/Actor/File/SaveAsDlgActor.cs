/*
 * Runs Save As on top of SaveActor. OnPopup skips SaveActor's export check, pauses autosave only
 * when the frame has one, and calls SaveFileDialog with isSaveAs set. The document path read in
 * OnPopup is kept in oldFilePath. After the base save and its recent-list entry, OnExecute unlocks
 * that old file through NetfficeUtil.FileUnlock whether or not the save succeeded.
 */
using System.IO;

using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using Hnc.Controls;
using HslAppModule;

namespace Hsl.Actor.File
{
    class SaveAsDlgActor : SaveActor
    {
        /// <summary>
        /// Set by each OnPopup and read by the OnExecute that follows; it is null until OnPopup has
        /// run.
        /// </summary>
        private string oldFilePath;

        override protected int OnPopup(ref HncParameterSet engineSet)
        {
            HslFrame curFrame = HslApp.Instance.Current;
            if (curFrame == null) return (int)ActorState.NONE;

            HslAppModule.HslMarker marker = curFrame.GetMarker();
            if (marker == null) return (int)ActorState.NONE;

            oldFilePath = curFrame.GetDocumentPath();

            //save file name 구하기
            if (!engineSet.ItemExist(Hnc.ParameterTagConstant.CONST_SN_FILEPATH))
            {
                string newSaveFileName = SaveActorUtil.MakeNewFileName(curFrame, oldFilePath, curFrame.IsReadOnlyFile());
                engineSet.SetString(Hnc.ParameterTagConstant.CONST_SN_FILEPATH, newSaveFileName);
            }
            if (curFrame.AutoSave != null)
                curFrame.AutoSave.Pause();

            var res = SaveFileDialog(marker, ref engineSet, oldFilePath, true);

            if (curFrame.AutoSave != null)
                curFrame.AutoSave.Resume();

            if (!res) return (int)ActorState.NONE;

            return (int)ActorState.CLOSE;
        }

        override protected bool OnExecute(HncParameterSet set)
        {
            bool ret = base.OnExecute(set);

            Hnc.Office.Util.NetfficeUtil.FileUnlock(HslApp.ControlEngine, oldFilePath);

            return ret;
        }
    }
}

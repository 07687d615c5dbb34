using System.IO;

using TalretecOfficeModule;
using TalretecParameterSetModule;
using DocFoundModule;
using Talretec.Office.Dlg;
using Talretec.Controls;
using HslAppModule;

namespace Hsl.Actor.File
{
    /// <summary>
    /// Runs the same loop with isSaveAs set, so saving onto the current path releases the document
    /// lock first. AutoSave may be null here.
    /// </summary>
    class SaveAsDlgActor : SaveActor
    {
        private string oldFilePath;

        override protected int OnPopup(ref TalretecParameterSet engineSet)
        {
            HslFrame curFrame = HslApp.Instance.Current;
            if (curFrame == null) return (int)ActorState.NONE;

            HslAppModule.HslMarker marker = curFrame.GetMarker();
            if (marker == null) return (int)ActorState.NONE;

            // Kept so that OnExecute can release the previous file after the engine has saved.
            oldFilePath = curFrame.GetDocumentPath();

            //save file name 구하기
            if (!engineSet.ItemExist(Talretec.ParameterTagConstant.CONST_SN_FILEPATH))
            {
                string newSaveFileName = SaveActorUtil.MakeNewFileName(curFrame, oldFilePath, curFrame.IsReadOnlyFile());
                engineSet.SetString(Talretec.ParameterTagConstant.CONST_SN_FILEPATH, newSaveFileName);
            }
            if (curFrame.AutoSave != null)
                curFrame.AutoSave.Pause();

            var res = SaveFileDialog(marker, ref engineSet, oldFilePath, true);

            if (curFrame.AutoSave != null)
                curFrame.AutoSave.Resume();

            if (!res) return (int)ActorState.NONE;

            return (int)ActorState.CLOSE;
        }

        override protected bool OnExecute(TalretecParameterSet set)
        {
            bool ret = base.OnExecute(set);

            // The old file is released whatever base.OnExecute returned.
            Talretec.Office.Util.NetfficeUtil.FileUnlock(HslApp.ControlEngine, oldFilePath);

            return ret;
        }
    }
}

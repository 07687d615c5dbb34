/*
 * Lets the user pick a media file and writes its import information into the engine set. The
 * action id chooses the video, audio or Flash file filter, so every subclass shares this one flow.
 * WebVideoActor instead takes a file path from its dialog set through a converter, and prefills
 * nothing.
 */
using System;
using System.Text;
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hsl.Define;

namespace Hsl.Actor.Insert
{
    class InsertVideoDlgActor : HslDlgActor
    {
        protected override int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet)
        {
            HslFileDialogManager.Type type = HslFileDialogManager.Type.OpenVideo;
            // The ActionId picks the dialog type. Any action not listed returns 0 before a dialog
            // is shown.
            switch (ActionId)
            {
                case (int)HncAppAction.InsertOrModifyVideoFromFileAction:
                case (int)HncAppAction.ModifyVideoPath:
                    type = HslFileDialogManager.Type.OpenVideo;
                    break;
                case (int)HncAppAction.ModifyAudioPath:
                case (int)HncAppAction.InsertOrModifyAudioFromFileAction:
                    type = HslFileDialogManager.Type.OpenAudio;
                    break;
                case (int)HslDef.HslActionDefine.HNCDOC_MOVIE_MANAGER:
                case (int)HncAppAction.ModifyFlashPath:
                case (int)HncAppAction.InsertOrModifyFlash:
                    type = HslFileDialogManager.Type.OpenFlash;
                    break;
                default:
                    return 0;
            }
            HslFileDialogManager.HslFileDialogInfo info;
            // A failed or cancelled dialog, a null info or an empty file name each return 0 and
            // leave engineSet untouched. The method returns 1 only after the set has been filled.
            if (false == HslFileDialogManager.Instance.OnPopupDialog(type, "", out info, true,false,default(System.IntPtr),null,null,null))
            {
                return 0;
            }
            if (null == info)
            {
                return 0;
            }
            if (string.IsNullOrEmpty(info.FileName))
            {
                return 0;
            }
            // The chosen file goes into a one-element import array inside the import subset.
            // IsLinkTo is always set to 1.
            HncParameterSetModule.HncParameterSet setBasrImportInfo = new HncParameterSetModule.HncParameterSet((int)Hsl.Define.HslDef.HslParaSet.BasrParaset_Import);
            HncParameterArray ImportFileName = new HncParameterArray(1);
            ImportFileName.SetString(0, info.FileName);
            setBasrImportInfo.SetItemArray((int)Hsl.Define.HslDef.BasrImportPara.ImportFileName, ImportFileName);
            engineSet.SetItemSet((int)Hsl.Define.HslDef.DocMovie.BasrImportInfo, setBasrImportInfo);
            engineSet.SetUInt((int)Hsl.Define.HslDef.DocMovie.IsLinkTo, (int)HncParaType.hnc_bool, 1);
            // Flash always gets LinkType 1. Video and audio get 1 when the dialog's
            // include-in-document option is on and 0 otherwise.
            if (type == HslFileDialogManager.Type.OpenFlash)
            {
               engineSet.SetUInt((int)Hsl.Define.HslDef.DocMovie.LinkType, (int)HncParaType.hnc_bool, 1);
            }
            else
            {
               engineSet.SetUInt((int)Hsl.Define.HslDef.DocMovie.LinkType, (int)HncParaType.hnc_bool, info.IsIncludeDocument ? 1 : 0);
            }
            // The local array and subset are disposed only after they have been stored in
            // engineSet.
            ImportFileName.Dispose();
            setBasrImportInfo.Dispose();
            return 1;
        }
    }

    /// <summary>
    /// Uses a converter with the Insert set id on the dialog side and this actor's SetId on the
    /// engine side.
    /// </summary>
    class WebVideoActor : HslDlgActor
    {
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            return new WebVideoDlgParameterSetConvert((int)HncParameterSetID.Insert, SetId);
        }

        private class WebVideoDlgParameterSetConvert : Hnc.Office.Dlg.IParameterSetConverter
        {
            private int dlgSetId = 0;
            private int engineSetId = 0;

            public WebVideoDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }

            /// <summary>
            /// Returns an empty dialog set, so the dialog opens with no prefilled values.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

                return dlgSet;
            }

            /// <summary>
            /// Wraps the dialog's FilePath in a one-element import array under BasrImportInfo.
            /// Unlike OnPopup above, it sets neither IsLinkTo nor LinkType.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);

                HncParameterSetModule.HncParameterSet setBasrImportInfo = new HncParameterSetModule.HncParameterSet((int)Hsl.Define.HslDef.HslParaSet.BasrParaset_Import);
                HncParameterArray ImportFileName = new HncParameterArray(1);
                ImportFileName.SetString(0, dlgSet.GetString((int)HslDef.InsertLinkVideoPara.FilePath));
                setBasrImportInfo.SetItemArray((int)Hsl.Define.HslDef.BasrImportPara.ImportFileName, ImportFileName);
                engineSet.SetItemSet((int)Hsl.Define.HslDef.DocMovie.BasrImportInfo,setBasrImportInfo);
                return engineSet;

            }
        }
    }
}

/*
 * Collects image files for a picture insert and packs them into the engine parameter set. OnPopup
 * shows the image file dialog and allows several files unless the frame is communicating or the
 * action is the call variant. When more than one file comes back, it first runs the multi-picture
 * option actor so its settings are stored under the option key. The file names and the
 * include-document flag are then stored under the file-names key. An empty selection or a refused
 * option dialog aborts with FALSE.
 */
using System;
using Hsl.Define;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using Hnc.Controls;

namespace Hsl.Actor.Insert
{
    class InsertPictureDlgActor : HslDlgActor
    {
        /// <summary>
        /// <see cref="HslActor.OnPopup"/>
        /// </summary>
        protected override int OnPopup(ref HncParameterSet engineSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return (int)ResultCode.FALSE;

            bool isMultiSelect = true;
            if (frame.IsCommunicating())
                isMultiSelect = false;

            if (this.ActionId == HslActionDef.HSL_ACTION_CALL_INSERTPICTURE)
                isMultiSelect = false;

            int nResult = 0;
            HslFileDialogManager.HslFileDialogInfo Items;
            bool bResult = HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.Image, "",
                                                                out Items, isMultiSelect, false);
            // A null info, a null file list or an empty file list cancels the insert with FALSE.
            if (Items == null)
                return (int)ResultCode.FALSE;

            if (Items.FileNames == null)
                return (int)ResultCode.FALSE;

            if (Items.FileNames.Length == 0)
                return (int)ResultCode.FALSE;

            HncParameterSet multiPictureSet = new HncParameterSet((uint)HslParameterDef.HslParameterSet.HSL_PARAMETERSET_INSERTMULTIPICTUREOPTION);
            if (Items.FileNames.Length > 1)
            {
                // Both alt-text entries start at 0 before the option actor edits the set.
                multiPictureSet.SetUInt((uint)HslParameterDef.HslParameter.HSL_PARAMETER_INSERTIMAGEOPTION_ALTTEXTID,
                                        (uint)HslParameterCode.HslParameterSetItemType.HncParameterSetItemType_UInt, 0);

                multiPictureSet.SetUInt((uint)HslParameterDef.HslParameter.HSL_PARAMETER_INSERTIMAGEOPTION_ALTTEXTFIRST,
                                        (uint)HslParameterCode.HslParameterSetItemType.HncParameterSetItemType_UInt, 0);

                Hnc.Controls.Command startCommand = HslApp.CommandManager.GetCommand("InsertMultiPictureOptionDlg");
                HslCommand p = startCommand as HslCommand;
                if (p == null)
                    return (int)ResultCode.FALSE;

                // The option actor is built from the InsertMultiPictureOptionDlg command,
                // initialized with that command, and then given the set to modify; a FALSE result
                // from Modify cancels the whole insert.
                Hnc.Controls.IActor actor = HslApp.ActorManager.Create(p, null);
                if (actor == null)
                {
                    multiPictureSet.Dispose();
                    return (int)ResultCode.FALSE;
                }

                IHslActor hslActor = actor as IHslActor;
                if (hslActor == null)
                    return (int)ResultCode.FALSE;

                if (hslActor.Init(p) != true)
                    return (int)ResultCode.FALSE;

                if (hslActor.Modify(ref multiPictureSet) == (int)ResultCode.FALSE)
                {
                    multiPictureSet.Dispose();
                    return (int)ResultCode.FALSE;
                }

                // Only multi-file inserts carry the option set; a single file leaves this key
                // absent from engineSet.
                engineSet.SetItemSet((uint)HslParameterDef.HslParameter.HslParameter_INSERTPICTUREOPTION,
                                     multiPictureSet);
            }

            HncParameterSet parameterSet = new HncParameterSet((uint)HslParameterDef.HslParameterSet.HSL_PARAMETERSET_INSERTPICTUREOPTION);
            parameterSet.SetUInt((uint)HslParameterDef.HslParameter.HSL_PARAMETER_INSERTIMAGEOPTION_INCLUDE_DOCUMENT,
                                 (uint)HslParameterCode.HslParameterSetItemType.HncParameterSetItemType_UInt,
                                 ((Items.IsIncludeDocument == true) ? 1u : 0u));

            // The array is sized to the file count and filled in dialog order: for three files,
            // indexes 0, 1 and 2 hold the first, second and third names.
            HncParameterArray parameterArray = new HncParameterArray(Items.FileNames.Length);
            int nFileNamesIndex = 0;
            foreach (string szFile in Items.FileNames)
            {
                parameterArray.SetString(nFileNamesIndex++, szFile);
            }

            parameterSet.SetItemArray((uint)HslParameterDef.HslParameter.HSL_PARAMETER_INSERTIMAGEOPTION_FILENAMES, parameterArray);

            // This set is stored under the file-names parameter id, not under the insert-picture
            // option id used for the multi-picture set.
            engineSet.SetItemSet((uint)HslParameterDef.HslParameter.HSL_PARAMETER_INSERTIMAGEOPTION_FILENAMES, parameterSet);

            return (int)ResultCode.TRUE;
        }
    }
}

/*
 * Lets the user pick an image and writes it into the table cell fill. The method returns the FALSE
 * code when there is no current frame, when the dialog reports success but gives no info, or when
 * no file names came back. Otherwise it stores the file path and the include-in-document flag in
 * the set and returns TRUE.
 */
using Hsl.Define;
using System;

using HncParameterSetModule;

using HncOfficeModule;

using HslAppModule;

namespace Hsl.Actor.Table
{
    class TableFillBackgroundPictureDlgActor : HslActor
    {
        protected override int OnModify(ref HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return (int)CoreDefine.TALRETEC_RET.TALRETEC_RET_FALSE;
            }

            HslFileDialogManager.HslFileDialogInfo dialogInfo;

            // The image dialog is opened with an empty initial path, no owner window handle and
            // null optional arguments. Its out parameter carries the chosen files and the include
            // flag.
            if (true == HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.Image, "", out dialogInfo, false, false, IntPtr.Zero, null, null, null))
            {
                if (null == dialogInfo)
                {
                    return (int)CoreDefine.TALRETEC_RET.TALRETEC_RET_FALSE;
                }
            }

            if (null == dialogInfo.FileNames || 0 == dialogInfo.FileNames.Length)
            {
                return (int)CoreDefine.TALRETEC_RET.TALRETEC_RET_FALSE;
            }

            HncParameterArray parameterArray = new HncParameterArray(1);
            // Only dialogInfo.FileName is stored, in the FilePath slot of a one-element array,
            // even when several names came back.
            parameterArray.SetString((int)HncParameterSet.ArrayId.FilePath, dialogInfo.FileName);

            set.SetItemArray((int)HslDef.HslParSetItemId.HSL_PARID_TABLECELLFILLATTRIBUTE_IMAGE, parameterArray);
            // The include-in-document choice is stored as 1 for true and 0 for false.
            set.SetUInt((int)HslDef.HslParSetItemId.HSL_PARID_TABLECELLFILLATTRIBUTE_INCLUDEINDOCUMENT, (int)HncParameterSet.ValueType.UInt32, (dialogInfo.IsIncludeDocument == true ? 1 : 0));
            return (int)CoreDefine.TALRETEC_RET.TALRETEC_RET_TRUE;
        }
    }
}

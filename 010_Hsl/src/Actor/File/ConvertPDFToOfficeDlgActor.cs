/*
 * Asks the user for one or more PDF files and passes them to the engine action. OnPopup returns 1
 * when it has filled the set, and 0 on cancel or when the dialog gives back no info.
 */
using System;
using System.IO;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

using Hnc.Office.Dlg;
using Hsl.Util;
using HslAppModule;
using Hsl.Dlg;


namespace Hsl.Actor.File
{
    class ConvertPDFToOfficeDlgActor : HslDlgActor
    {
        override protected int OnPopup(ref HncParameterSet engineSet)
        {
            HslFileDialogManager.HslFileDialogInfo openDialogInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenPdf, "", out openDialogInfo, true))
            {
                if (openDialogInfo == null) return 0;

                // Names go into tag 28672 in dialog order, and the read-only check box goes into
                // tag 28673 as 1 or 0.
                HncParameterArray pfileName = new HncParameterArray(openDialogInfo.FileNames.Length);
                int i = 0;
                foreach (string fileName in openDialogInfo.FileNames)
                    pfileName.SetString(i++, fileName);

                engineSet.SetItemArray(28672, pfileName);
                engineSet.SetUInt(28673, 6, (openDialogInfo.ReadOnlyChecked ? 1u : 0u));

                return 1;
            }
            return 0;
        }
    }
}

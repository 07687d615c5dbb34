/*
 * Lets the user pick files to open, hands them to the engine action, and then records the opened
 * files as recent. OnPopup fills the parameter set and returns CLOSE on a pick or NONE on cancel.
 * OnExecute runs the base action and only after it succeeds adds each name to the recent list.
 */
using System;
using System.IO;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;
using Hnc.Office.Dlg;
using Hsl.Util;
using HslAppModule;
using Hsl;
using Hsl.Dlg;

namespace Hsl.Actor.File
{
    class OpenDlgActor : HslDlgActor
    {
        override protected int OnPopup(ref HncParameterSet engineSet)
        {
            HslFileDialogManager.HslFileDialogInfo openDialogInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.FileOpen, "", out openDialogInfo, true))
            {
                if (openDialogInfo == null) return (int)HslActor.ActorState.NONE;

                // File names go into tag 28672 in dialog order and the read-only check box goes
                // into tag 28673 as 1 or 0; OnExecute reads the same array back.
                HncParameterArray pfileName = new HncParameterArray(openDialogInfo.FileNames.Length);
                int i = 0;
                foreach (string fileName in openDialogInfo.FileNames)
                    pfileName.SetString(i++, fileName);

                engineSet.SetItemArray(28672, pfileName);
                engineSet.SetUInt(28673, 6, (openDialogInfo.ReadOnlyChecked ? 1u : 0u));

                // Once files are chosen, the launcher is closed if there is one. The user catalog
                // panel, found by its control name, is then cleared through the UI helper, keyed
                // by the panel's hash code.
                if (HslApp.FrameManager.CurrentFrame.Launcher != null)
                {
                    HslApp.FrameManager.CurrentFrame.Launcher.Close();
                }

                Hnc.Controls.Panels.Linear uc = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find("IDC_UserCatalogLinear", true) as Hnc.Controls.Panels.Linear;
                if (uc != null)
                {
                    HslFrame frame = HslApp.Instance.Current;
                    if (frame != null)
                    {
                        HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
                        if (uiHelper != null)
                        {
                            uiHelper.UserCatalogClear(uc.GetHashCode());
                        }
                    }
                }
                return (int)ActorState.CLOSE;
            }
            return (int)ActorState.NONE;
        }

        /// <summary>
        /// The files the engine opened go first in the recent list, as the file manager's open puts them.
        /// </summary>
        override protected bool OnExecute(HncParameterSet set)
        {
            if (!base.OnExecute(set))
                return false;

            HncParameterArray fileNames = set.GetItemArray(28672);
            // Each name is added with page value -1, unlike SaveActor, which passes the working
            // page.
            for (int i = 0; i < fileNames.GetCount(); i++)
                HslFileManager.Instance.AddLastFile(fileNames.GetString(i), -1);
            return true;
        }
    }
}

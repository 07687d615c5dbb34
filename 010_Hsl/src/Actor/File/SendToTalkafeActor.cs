/*
 * Sends the current document to an external messaging program when a registry value says it is
 * installed, and otherwise offers to install it. To send, MakeTempDoc saves a copy of the open
 * document into a fixed folder under the system temp path, and the helper is then given that
 * file's path.
 */
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor.File
{
    class SendToTalkafeActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            bool isInstalled = false;
            Hnc.Controls.Registry reg = TalkafeUtil.GetTalkafeRegistry();
            if (reg.IsValid())
            {
                // The program counts as installed only when the "installed" value parses to
                // exactly 1. A missing value leaves the flag false, and a value that is not an
                // integer makes int.Parse throw.
                if (reg.GetValue("installed") != null)
                    isInstalled = int.Parse(reg.GetValue("installed").ToString()) == 1;
            }

            if (isInstalled)
            {
                string path = MakeTempDoc();
                TalkafeUtil.SendToTalkafe(HslApp.ControlEngine, path);
            }
            else
            {
                // The install step runs only when the warning returns 6. Any other answer ends the
                // run, and the run still returns true.
                int retVal = ((Hnc.Controls.Framework)(HslApp.Framework)).WarningMessageUsingKey("IDS_TalkafeInstallMsg", "IDS_NeedInstall", 4);
                if (retVal == 6)
                {
                    Hnc.Office.Util.TalkafeUtil.InstallTalkafe(HslApp.ControlEngine);
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null when no document is open. Otherwise it returns the target path, whether or
        /// not the save action could be created.
        /// </summary>
        private string MakeTempDoc()
        {
            string path = "";

            HslFrame slide = HslApp.Instance.Current;
            if (slide == null) return null;

            string sourcePath = slide.GetDocumentPath();
            string name;
            if (sourcePath != null && sourcePath != "")
                name = System.IO.Path.GetFileName(sourcePath);
            else
                name = slide.GetDocumentTitle();

            string ext;
            // A name with no extension, or with a .pdf one, takes the slide file extension from
            // the string table. For example, "Report.pdf" keeps the stem "Report" and gets the new
            // extension.
            if (!System.IO.Path.HasExtension(name) || System.IO.Path.GetExtension(name) == ".pdf")
            {
                ext = HslApp.StringManager.GetString("IDS_SlideFileExt");
                name = System.IO.Path.ChangeExtension(name, ext);
            }

            string tempFolderPath = string.Format("{0}MelvanorTalkafeTemp", System.IO.Path.GetTempPath());
            if (!System.IO.Directory.Exists(tempFolderPath))
            {
                System.IO.Directory.CreateDirectory(tempFolderPath);
            }

            // An existing file with that name is not overwritten; the path utility derives a
            // numbered variant of the name instead.
            path = string.Format("{0}\\{1}", tempFolderPath, name);
            if (System.IO.File.Exists(path))
            {
                path = PathUtil.AddNumDuplicatedName(path);
            }

            using (HncAction action = slide.CreateAction((int)HslCommand.LANNELIA_COMMAND_SAVE_A_COPY))
            {
                if (action != null)
                {
                    using (HncParameterSet set = new HncParameterSet(ActionSetID.ID_ACTION_SAVE_A_COPY))
                    {
                        // The save-a-copy action takes its target as a one-element string array
                        // under the files item.
                        HncParameterArray files = new HncParameterArray(1);
                        files.SetString(0, path);
                        set.SetItemArray(DialogItemID.ID_SAVEACOPY_FILES, files);

                        action.Execute(set);
                    }
                }
            }

            return path;
        }
    }
}

/*
 * Configures the shared open/save dialog panel for the launcher. The constructor picks a default
 * file-type index from the mode, and OnInit applies it after the base setup. In open mode OnInit
 * also sets a default extension; in save mode it shows the password button instead.
 * GetFileTypeList turns resource filter strings into an array that alternates description and
 * pattern. The OK handlers pass the chosen path to HslFileManager.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hsl;
using Hnc.Office.Dlg;
using Hsl.Dlg;
using System;
using System.Text;

namespace Hsl.Dlg
{
    /// <summary>
    /// LauncherNetfficePanel
    /// </summary>
    public class LauncherNetfficePanel : CommonNetfficePanel
    {
        public LauncherNetfficePanel(Hnc.Controls.Engine engine, NetfficeType type)
            : base(engine, type)
        {
            // Open mode starts on the second file-type entry and save mode on the first.
            if (type == NetfficeType.OpenType)
            {
                defaultFileTypeIndex = 1;
            }
            else
            {
                defaultFileTypeIndex = 0;
            }
        }
        public override void OnInit()
        {
            base.OnInit();
            // Applied only after base.OnInit has run.
            base.SetFileTypeComboSelectedIndex(defaultFileTypeIndex);
            if (netfficeType == NetfficeType.OpenType)
            {
                defaultOpenExt = ".pptx";
            }
            else
            {
                passwordButton.Visibility = Visibility.Visible;
            }
        }
        public override string[] GetFileTypeList()
        {
            string[] typelist;
            if (netfficeType == NetfficeType.OpenType)
            {
                string oldfilter = Engine.StringManager.GetString("IDS_OpenFileFilter", false);
                string allfilter = Engine.StringManager.GetString("IDS_AllFileFilter", false);
                StringBuilder tempType = new StringBuilder();
                tempType.Clear();
                // The all-files filter is put in front of the open filter, with no separator added
                // between them.
                tempType.AppendFormat("{0}{1}", allfilter, oldfilter);
                oldfilter = tempType.ToString();
                // Trimming a trailing '|' keeps Split from adding an empty last element, so
                // "A|*.a|" gives ["A","*.a"]. An empty string would make the index -1 and throw.
                if (oldfilter[oldfilter.Length - 1] == '|')
                    oldfilter = oldfilter.Substring(0, oldfilter.Length - 1);
                typelist = oldfilter.Split('|');
            }
            else
            {
                string tpFilter = Engine.StringManager.GetString("IDS_SaveFileFilter", false);
                if (tpFilter[tpFilter.Length - 1] == '|')
                    tpFilter = tpFilter.Substring(0, tpFilter.Length - 1);
                typelist = tpFilter.Split('|');
                typelist = tpFilter.Split('|');
                // Odd indices hold patterns. The stars are removed so "*.pptx" becomes ".pptx".
                for (int j = 1; j < typelist.Length; j += 2)
                {
                    typelist[j] = typelist[j].Replace("*", "");
                }
            }
            return typelist;
        }
        public override void OnOk_Open(string filePath)
        {
            HslFileManager.Instance.OpenDocument(filePath, true, false, false, false);
        }
        public override void OnOk_Save(string filePath)
        {
            // Saves the current frame's document to the chosen path.
            HslFileManager.Instance.SaveDocument(HslApp.Instance.GetFrame(HslApp.Instance.Current.FrameProxy), filePath, true);
        }
        public override void OnPasswordButton()
        {
            string actorName = "DocPasswordDlg";
            // Runs the password dialog by actor name, with no argument.
            HslApp.ActorManager.Run(actorName, null);
        }
    }
}

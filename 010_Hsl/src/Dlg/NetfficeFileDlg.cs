/*
 * A file dialog that picks a starting file-type entry, shows the password and save-option buttons
 * when saving, and enables them according to the chosen extension. Combo selection changes go
 * through OnChangedFileTypeComboIndex, which also sets m_IsSaveOption. OnSaveOptionButton reads
 * that flag to choose between running the PDF option action and opening the save configuration
 * dialog. It therefore relies on the combo handler having run for the current selection.
 */
using System;
using AttrType = Hnc.Controls.AttrType;
using Hnc.Controls;
using Hnc.Controls.Views;
using HslAppModule;

namespace Hsl.Dlg
{
    public class NetfficeFileDlg : Hnc.Office.Dlg.CommonNetfficeFileDlg
    {
        /// <summary>
        /// Action id sent to HslActionManager when the save-option button is pressed while
        /// m_IsSaveOption is false.
        /// </summary>
        private const int PdfOptionActionId = 53780;

        /// <summary>
        /// Written only on the Save path of OnChangedFileTypeComboIndex; it is true for show, ppt
        /// and pptx.
        /// </summary>
        private bool m_IsSaveOption = false;

        public NetfficeFileDlg(Engine engine, NetfficeDlgType type) : base(engine, type)
        {
            // Open dialogs start at combo entry 1 and all other types at entry 0; OnInit applies
            // this index.
            if (type == NetfficeDlgType.Open)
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

            SetFileTypeComboSelectedIndex(defaultFileTypeIndex);

            if (netfficeType == NetfficeDlgType.Save)
            {
                passwordButton.Visibility = AttrType.Visibility.Visible;
                saveOptionButton.Visibility = AttrType.Visibility.Visible;
            }
        }

        public override void OnSelectionChangedFileTypeCombo(object sender, EventArgs e)
        {
            OnChangedFileTypeComboIndex();
        }

        public override void OnChangedFileTypeComboIndex()
        {
            if (netfficeType == NetfficeDlgType.Save)
            {
                bool bEnablePasswordBtn = false;
			    bool bEnablePasswordOptionBtn = false;
			    bool bEnablePdfOptionBtn = false;

                // Reset before the early return below, so an empty list entry clears the flag but
                // leaves both buttons' enabled states unchanged.
                m_IsSaveOption = false;

                int selIndex = GetFileTypeComboSelectedIndex();
                string tmpExt = GetSupportedExtList()[selIndex];
                if (string.IsNullOrEmpty(tmpExt) == true) return;
                // The extension is the text after the first dot, lowercased; for example "*.PPTX"
                // gives "pptx". Without a dot, IndexOf returns -1 and Substring(0) keeps the whole
                // string.
                int dotPos = tmpExt.IndexOf(".");
                string ext = tmpExt.Substring(dotPos+1);
                ext = ext.ToLower();
                // Extensions not listed leave every flag false, which disables both buttons.
                switch (ext)
                {
                    case "show":
                        m_IsSaveOption = true;
                        bEnablePasswordBtn = true;
                        bEnablePasswordOptionBtn = true;
                        break;
                    case "hsdt":
                        bEnablePasswordBtn = true;
                        bEnablePasswordOptionBtn = true;
                        break;

                    case "hpt":
                        bEnablePasswordBtn = true;
                        break;
                    case "ppt":
                    case "pptx":
                        m_IsSaveOption = true;
                        bEnablePasswordOptionBtn = true;
                        break;
                    case "potx":
                    case "ppsx":
                        bEnablePasswordOptionBtn = true;
                        break;
                    case "pdf":
                        bEnablePdfOptionBtn = true;
                        break;
                }

                if (saveOptionButton != null)
                {
                    // Ends up enabled for show, ppt, pptx and pdf.
                    saveOptionButton.IsEnabled = (m_IsSaveOption == true)? true : bEnablePdfOptionBtn;
                }
                if (passwordButton != null)
                {
                    // Always disabled in the root directory; otherwise enabled when either
                    // password flag is set for a non-pdf type.
                    passwordButton.IsEnabled = (IsRootDir == true) ? false : (
                                                (bEnablePasswordBtn == true || bEnablePasswordOptionBtn == true) && bEnablePdfOptionBtn == false) ? true : false;
                }
            }
        }

        public override void OnPasswordButton()
        {
           string key = "DocPasswordDlg";
            HslApp.ActorManager.Run(key, null);
        }

        public override void OnSaveOptionButton()
        {
            // With no current frame or marker, the press does nothing.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;

            HslMarker marker = frame.GetMarker();
            if (marker == null) return;

            if (m_IsSaveOption == false)
            {
                HslActionManager.GetInstance().DoAction(marker, PdfOptionActionId);
            }
            else
            {
                string key = "SaveConfigDlg";
                HslApp.ActorManager.Run(key, null);
            }
        }

    }
}

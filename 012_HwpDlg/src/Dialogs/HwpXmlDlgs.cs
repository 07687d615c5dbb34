/*
 * Three parameter-set dialogs for XML work: creating an XML template from a schema, opening an XML
 * document with an optional stylesheet, and saving a document as XML with a stylesheet. Each
 * dialog loads its layout file in the constructor and looks up its controls by id in OnInitDialog.
 * Browse buttons open file dialogs that write the chosen path into an edit box. Checks run in a
 * Closing handler, and only when DialogResult is true; a failed check shows a message and sets
 * Cancel so the dialog stays open. The edit texts are written into the shared parameter set only
 * after every check has passed.
 */
using System;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hwp.Dlg.Dialogs
{
    #region XmlCreateDlg
    /// <summary>
    /// Collects a document title, a schema file, a template save path and an HWP file path, and on
    /// a valid OK stores them as HPAR_XML_TITLE, HPAR_XMLSTYLENAME, HPAR_XMLSCHEMELOADPATH and
    /// HPAR_XMLHWPDOCPATH.
    /// </summary>
    class XmlCreateDlg : ParameterSetDlg
    {
        #region Field
        /// <summary>
        /// These controls are filled in by OnInitDialog; any of them is null if its id is missing
        /// from the layout, and the browse buttons are only wired when found.
        /// </summary>
        Edit xmlSchemeTitle;
        Edit schemeDocName;
        Button schemeDocOpen;

        Edit xmlStyleName;
        Button xmlStyleSave;

        Edit hwpFileName;
        Button hwpFileOpen;
        #endregion

        #region Constructor
        public XmlCreateDlg(Engine engine)
            : base(engine, "hwp_create_xml_template_dlg.xml")
        {
            // Checks run from Closing, where setting Cancel keeps the window open; Dispose and
            // OnCancel detach this same handler.
            this.Closing += new System.ComponentModel.CancelEventHandler(OnClosing);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method; if OnCancel already removed it, this removal does nothing.
            this.Closing -= new System.ComponentModel.CancelEventHandler(OnClosing);

            base.Dispose(disposing);
        }

        #region Override
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The as casts yield null when an id is missing or names a control of another type.
            this.xmlSchemeTitle = this.Find("IDC_XML_DOCUMENT_TITLE", true) as Edit;

            this.schemeDocName = this.Find("IDC_XML_SCHEMA_LOAD_PATH", true) as Edit;
            this.schemeDocOpen = this.Find("IDC_XML_SCHEMA_LOAD_DLG", true) as Button;
            if (this.schemeDocOpen != null)
            {
                this.schemeDocOpen.Commanding += new EventHandler(schemeDocOpen_Commanding);
            }

            this.xmlStyleName = this.Find("IDC_XML_TEMPLATE_SAVE_PATH", true) as Edit;
            this.xmlStyleSave = this.Find("IDC_XML_TEMPLATE_SAVE_DLG", true) as Button;
            if (this.xmlStyleSave != null)
            {
                this.xmlStyleSave.Commanding += new EventHandler(xmlStyleOpen_Commanding);
            }

            this.hwpFileName = this.Find("IDC_XML_TEMPLATE_HWP_PATH", true) as Edit;
            this.hwpFileOpen = this.Find("IDC_XML_TEMPLATE_HWP_DLG", true) as Button;
            if (this.hwpFileOpen != null)
            {
                this.hwpFileOpen.Commanding += new EventHandler(hwpFileOpen_Commanding);
            }
        }
        #endregion

        #region Event
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any close without a true result, whether false or null, skips every check and lets
            // the window close.
            if (this.DialogResult != true)
            {
                return;
            }

            // The title only has to be non-empty; text made of spaces passes.
            if (this.xmlSchemeTitle.Text.Length == 0)
            {
                Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_EMPTY_DOCTITLE");
                e.Cancel = true;
                return;
            }

            // The schema path must be non-empty and name an existing file; a folder path fails
            // because FileInfo.Exists is false for directories, and both failures use
            // IDS_XML_ERR_SCHEMA_PATH.
            if (this.schemeDocName.Text.Length != 0)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(this.schemeDocName.Text);
                if (false == fi.Exists)
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_SCHEMA_PATH");
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_SCHEMA_PATH");
                e.Cancel = true;
                return;
            }


            // The template path is an output path: the file need not exist, but its folder must,
            // e.g. "C:\out\t.hwtx" passes when C:\out exists. An empty path is reported with the
            // IDS_XML_ERR_SCHEMA_PATH key.
            if (this.xmlStyleName.Text.Length != 0)
            {
                System.IO.FileInfo fiOpenPath = new System.IO.FileInfo(this.xmlStyleName.Text);
                System.IO.DirectoryInfo fiInfo = new System.IO.DirectoryInfo(fiOpenPath.DirectoryName);
                String strExt = fiOpenPath.Extension;

                if (false == fiInfo.Exists) // 파일 경로가 존재하지 않는다.
                {
                    Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_SCHEMA_PATH");
                    e.Cancel = true;
                    return;
                }

                // An existing template must open for reading; an IOException or denied access shows the
                // open-document message and keeps the dialog open.
                if (fiOpenPath.Exists) // 파일이 존재할 경우.. xml 템플릿으로 읽을 수 있는 상태인지 확인한다.
                {
                    try
                    {
                        // Because the file exists, OpenOrCreate with Read access only opens and
                        // closes it, which tests that it can be read.
                        fiOpenPath.Open(System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read).Close();
                    }
                    catch (System.IO.IOException)
                    {
                        Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_TEMPLATE_PATH_OPENDOC");
                        e.Cancel = true;
                        return;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_TEMPLATE_PATH_OPENDOC");
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else
            {
                Engine.Framework.InfoMessageUsingKey("IDS_XML_ERR_SCHEMA_PATH");
                e.Cancel = true;
                return;
            }

            // This is reached only when every check has passed; the HWP path is stored as typed,
            // without any check, and may be empty.
            this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_XML_TITLE, this.xmlSchemeTitle.Text);
            this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_XMLSTYLENAME, this.xmlStyleName.Text);
            this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_XMLSCHEMELOADPATH, this.schemeDocName.Text);
            this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_XMLHWPDOCPATH, this.hwpFileName.Text);
        }

        /// <summary>
        /// Opens a file-open dialog whose title and filter come from string resources, and puts the
        /// chosen path into the schema box; a cancelled dialog leaves the box unchanged, and the
        /// dialog is disposed either way.
        /// </summary>
        private void schemeDocOpen_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_SCHEMA_LOAD_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_XML_SCHEMA_LOAD_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_OPEN, strTitle, strFilter);

            if (fileDlg.ShowDialog(this.GetHandle()))
            {
                this.schemeDocName.Text = fileDlg.GetPathName();
            }

            fileDlg.Dispose();
        }

        /// <summary>
        /// Same pattern with a save dialog, using hwtx as the default extension and filter index 0,
        /// for the template output path.
        /// </summary>
        private void xmlStyleOpen_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_TEMPLATE_SAVE_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_XML_TEMPLATE_SAVE_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_SAVE, strTitle, strFilter);
            fileDlg.SetDefaultExtension("hwtx");
            fileDlg.SetFilterIndex(0);

            if (fileDlg.ShowDialog(this.GetHandle()))
            {
                this.xmlStyleName.Text = fileDlg.GetPathName();
            }

            fileDlg.Dispose();
        }

        /// <summary>
        /// Same open-dialog pattern, for the HWP source document path.
        /// </summary>
        private void hwpFileOpen_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_HWP_LOAD_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_XML_HWP_LOAD_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_OPEN, strTitle, strFilter);

            if (fileDlg.ShowDialog(this.GetHandle()))
            {
                this.hwpFileName.Text = fileDlg.GetPathName();
            }

            fileDlg.Dispose();
        }

        protected override void OnOK()
        {
            // Adds nothing; checking and storing happen in OnClosing when the close goes ahead.
            base.OnOK();
        }

        protected override void OnCancel()
        {
            // Detaching first keeps OnClosing out of the close that a cancel starts.
            this.Closing -= new System.ComponentModel.CancelEventHandler(OnClosing);

            base.OnCancel();
        }
        #endregion
    }
    #endregion

    #region XmlOpenDlg
    /// <summary>
    /// Picks an XML document to open and, when the stylesheet check is on, an XSL file; both must
    /// be existing files. On OK the XML path goes to HPAR_FILENAME and a stylesheet entry is
    /// appended to HPAR_NAME.
    /// </summary>
    class XmlOpenDlg : ParameterSetDlg
    {
        #region Field
        Button xmlFileOpen;
        Button xslFileOpen;
        Edit xmlFileName;
        Edit xslFileName;
        Check styleFile;
        #endregion
        #region Constructor
        public XmlOpenDlg(Engine engine)
            : base(engine, "hwp_open_xml_doc_dlg.xml")
        {
            this.Closing += new System.ComponentModel.CancelEventHandler(OnClosing);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            this.Closing -= new System.ComponentModel.CancelEventHandler(OnClosing);

            base.Dispose(disposing);
        }
        #region Override
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.xmlFileName = this.Find("IDC_XML_OPEN_DOC_PATH", true) as Edit;

            this.xmlFileOpen = this.Find("IDC_OPEN_XML_FILE_DLG", true) as Button;
            if (this.xmlFileOpen != null)
            {
                this.xmlFileOpen.Commanding += new EventHandler(xmlFileOpen_Commanding);
            }

            this.xslFileName = this.Find("IDC_XML_OPEN_STYLESHEET_PATH", true) as Edit;
            if (this.xslFileName != null)
            {
                // The stylesheet box and its button start disabled with the check cleared, and
                // styleFile_Commanding keeps all three in step.
                this.xslFileName.IsEnabled = false;
            }

            this.xslFileOpen = this.Find("IDC_OPEN_STYLESHEET_FILE_DLG", true) as Button;
            if (this.xslFileOpen != null)
            {
                this.xslFileOpen.Commanding += new EventHandler(xslFileOpen_Commanding);
                this.xslFileOpen.IsEnabled = false;
            }

            this.styleFile = this.Find("IDC_CHANGE_STYLESHEET", true) as Check;
            if (this.styleFile != null)
            {
                this.styleFile.IsChecked = false;
                this.styleFile.Commanding += new EventHandler(styleFile_Commanding);
            }
        }
        #endregion

        #region Event
        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult != true)
            {
                return;
            }

            bool bExist = false;
            // IsExistFile shows its own message, so a false result only needs to cancel the close.
            bExist = IsExistFile(this.xmlFileName, "IDS_XML_ERR_XMLDOC_PATH");
            if (bExist != true)
            {
                e.Cancel = true;
                return;
            }

            // This is written before the stylesheet check, so a stylesheet failure cancels the
            // close with HPAR_FILENAME already set; the next OK writes it again.
            this.Set.SetString((int)HncHwpdiaParameterSet.HPAR_FILENAME, this.xmlFileName.Text);

            // Comparing true with the nullable IsChecked gives false both when the box is
            // unchecked and when it is indeterminate.
            if (true == this.styleFile.IsChecked)
            {
                bExist = IsExistFile(this.xslFileName, "IDS_XML_ERR_XSL_PATH");

                if (bExist != true)
                {
                    e.Cancel = true;
                    return;
                }

                // HPAR_NAME collects entries joined by ";": with no existing item the result is
                // "StyleSheet:C:\s.xsl", and with "X" already there it becomes
                // "X;StyleSheet:C:\s.xsl".
                String strStyleFiles = "StyleSheet:";

                if (this.Set.ItemExist((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_NAME) == true)
                {
                    strStyleFiles = this.Set.GetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_NAME);
                    strStyleFiles += ";StyleSheet:";
                }

                strStyleFiles += this.xslFileName.Text;
                this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_NAME, strStyleFiles);
            }
        }

        /// <summary>
        /// Returns true only when the edit holds the path of an existing file; an empty box, a
        /// missing file or a folder shows errorMessageId and returns false.
        /// </summary>
        bool IsExistFile(Edit editText, String errorMessageId)
        {
            bool bRet = false;

            if (editText.Text.Length != 0)
            {
                System.IO.FileInfo fiInfo = new System.IO.FileInfo(editText.Text);
                if (false == fiInfo.Exists)
                {
                    this.Engine.Framework.InfoMessageUsingKey(errorMessageId);
                    return bRet;
                }

                bRet = true;
            }
            else
            {
                this.Engine.Framework.InfoMessageUsingKey(errorMessageId);
            }

            return bRet;
        }

        private void styleFile_Commanding(object sender, EventArgs e)
        {
            // An indeterminate check state leaves the enabled state unchanged.
            if (!this.styleFile.IsChecked.HasValue) return;

            this.xslFileName.IsEnabled = this.styleFile.IsChecked.Value;
            this.xslFileOpen.IsEnabled = this.styleFile.IsChecked.Value;
        }

        /// <summary>
        /// Browses for the XML document; the path is kept only if the dialog returns true, and the
        /// dialog is disposed afterwards.
        /// </summary>
        private void xmlFileOpen_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_XMLDOC_LOAD_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_OPEN_XML_DOC_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_OPEN, strTitle, strFilter);
            if (fileDlg.ShowDialog(this.GetHandle()) == true)
            {
                this.xmlFileName.Text = fileDlg.GetPathName();
            }

            fileDlg.Dispose();
        }

        /// <summary>
        /// Picks the stylesheet with an open dialog that uses the IDS_SAVE_XML_DOC_FILTERS filter
        /// string.
        /// </summary>
        private void xslFileOpen_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_XSL_LOAD_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_SAVE_XML_DOC_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_OPEN, strTitle, strFilter);

            if (fileDlg.ShowDialog(this.GetHandle()) == true)
            {
                this.xslFileName.Text = fileDlg.GetPathName();
            }

            fileDlg.Dispose();
        }
        #endregion
    }
    #endregion

    #region XmlSaveDlg
    /// <summary>
    /// Picks the target XML path and a stylesheet path, and the stylesheet name follows the XML
    /// name whenever that name changes. On OK both paths need an existing folder, whether or not
    /// the stylesheet check is on. The XML path goes to HPAR_FILENAME and, when the check is on,
    /// the stylesheet is appended to HPAR_NAME.
    /// </summary>
    class XmlSaveDlg : ParameterSetDlg
    {
        #region Field
        Edit xmlFileName;
        Button xmlFileSave;
        Edit xslFileName;
        Button xslFileSave;
        Check styleFile;
        #endregion
        #region Constructor
        public XmlSaveDlg(Engine engine)
            : base(engine, "hwp_save_xml_doc_dlg.xml")
        {
            this.Closing += new System.ComponentModel.CancelEventHandler(OnClosing);
        }
        #endregion

        #region Override
        protected override void Dispose(bool disposing)
        {
            this.Closing -= new System.ComponentModel.CancelEventHandler(OnClosing);

            base.Dispose(disposing);
        }
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            this.xmlFileName = this.Find("IDC_XML_SAVE_PATH", true) as Edit;
            if (this.xmlFileName != null)
            {
                // The XML box starts with HPAR_FILENAME when that is non-empty; TextChanged is
                // attached only after this prefill, so the handler cannot run before xslFileName
                // has been looked up.
                String strFileName = this.Set.GetString((int)HncHwpdiaParameterSet.HPAR_FILENAME);
                if (strFileName.Length > 0)
                {
                    this.xmlFileName.Text = strFileName;
                }
                this.xmlFileName.TextChanged += new System.Windows.Controls.TextChangedEventHandler(xmlFileName_TextChanged);
            }

            this.xmlFileSave = this.Find("IDC_SAVE_XML_FILE_DLG", true) as Button;
            if (this.xmlFileSave != null)
            {
                this.xmlFileSave.Commanding += new EventHandler(xmlFileSave_Commanding);
            }

            this.xslFileName = this.Find("IDC_XML_SAVE_STYLESHEET_PATH", true) as Edit;
            if (this.xslFileName != null)
            {
                // The stylesheet box starts disabled and holds HPAR_DEFAULTFILENAME until the XML
                // path is edited, which replaces it with a derived name.
                this.xslFileName.IsEnabled = false;
                String strFileName = this.Set.GetString((int)HncHwpdiaParameterSet.HPAR_DEFAULTFILENAME);
                if (strFileName.Length > 0)
                {
                    this.xslFileName.Text = strFileName;
                }
            }

            this.xslFileSave = this.Find("IDC_SAVE_STYLESHEET_FILE_DLG", true) as Button;
            if (this.xslFileSave != null)
            {
                this.xslFileSave.Commanding += new EventHandler(xslFileSave_Commanding);
                this.xslFileSave.IsEnabled = false;
            }

            this.styleFile = this.Find("IDC_CHANGE_STYLESHEET", true) as Check;
            if (this.styleFile != null)
            {
                this.styleFile.IsChecked = false;
                this.styleFile.Commanding += new EventHandler(styleFile_Commanding);
            }
        }
        #endregion

        #region Event
        private void xmlFileName_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            String strXmlName = this.xmlFileName.Text;
            // Keeps the stylesheet name beside the XML name: "d.xml" gives "d.xsl", "d" gives
            // "d.xsl". A dot in a folder name is not taken, e.g. "a.b\d" gives "a.b\d.xsl".
            int index = strXmlName.LastIndexOf(".", StringComparison.Ordinal);
            if (index == -1 || index < strXmlName.LastIndexOfAny(new[] { '\\', '/' }))
            {
                index = this.xmlFileName.Text.Length;
            }

            strXmlName = strXmlName.Substring(0, index);
            this.xslFileName.Text = strXmlName + ".xsl";
        }

        private void xmlFileSave_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_XMLDOC_SAVE_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_OPEN_XML_DOC_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_SAVE, strTitle, strFilter);

            fileDlg.SetFolder(this.xmlFileName.Text);

            if (fileDlg.ShowDialog(this.GetHandle()) == true)
            {
                String strPathName = fileDlg.GetPathName();
                // Setting the text already fires xmlFileName_TextChanged, which derives the .xsl
                // name; the lines below derive the same name again, e.g. "C:\d.xml" gives
                // "C:\d.xsl".
                this.xmlFileName.Text = strPathName;

                int nIndex = strPathName.LastIndexOf(".", StringComparison.Ordinal);
                if (nIndex == -1 || nIndex < strPathName.LastIndexOfAny(new[] { '\\', '/' }))
                {
                    nIndex = this.xmlFileName.Text.Length;
                }

                strPathName = strPathName.Substring(0, nIndex);
                this.xslFileName.Text = strPathName + ".xsl";
            }

            fileDlg.Dispose();
        }

        private void xslFileSave_Commanding(object sender, EventArgs e)
        {
            String strTitle = Engine.StringManager.GetString("IDS_XML_XSL_SAVE_DLG_STR");
            String strFilter = Engine.StringManager.GetString("IDS_SAVE_XML_DOC_FILTERS");
            FileDlg fileDlg = new FileDlg(Engine, HncBaseModule.ExplorerStyleFileDlg.DIALOG_TYPE.DIALOG_SAVE, strTitle, strFilter);

            fileDlg.SetFolder(this.xslFileName.Text);

            if (fileDlg.ShowDialog(this.GetHandle()) == true)
            {
                this.xslFileName.Text = fileDlg.GetPathName();
            }

            fileDlg.Dispose();
        }

        private void styleFile_Commanding(object sender, EventArgs e)
        {
            if (!this.styleFile.IsChecked.HasValue) return;

            this.xslFileName.IsEnabled = this.styleFile.IsChecked.Value;
            this.xslFileSave.IsEnabled = this.styleFile.IsChecked.Value;
        }

        private void OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.DialogResult != true)
            {
                return;
            }

            // The XML file need not exist, only its folder: "C:\out\d.xml" passes when C:\out
            // exists. Failures here use warning messages rather than the info messages of the
            // other two dialogs.
            if (this.xmlFileName.Text.Length == 0)
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_XML_ERR_XMLDOC_PATH");
                e.Cancel = true;
                return;
            }

            System.IO.FileInfo fiPath = new System.IO.FileInfo(this.xmlFileName.Text);
            if (false == fiPath.Directory.Exists)
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_XML_ERR_XMLDOC_PATH");
                e.Cancel = true;
                return;
            }

            // The stylesheet path is checked the same way even when the stylesheet check is off.
            if (this.xslFileName.Text.Length == 0)
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_XML_ERR_XSL_PATH");
                e.Cancel = true;
                return;
            }

            System.IO.FileInfo fi = new System.IO.FileInfo(this.xslFileName.Text);
            if (false == fi.Directory.Exists)
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_XML_ERR_XSL_PATH");
                e.Cancel = true;
                return;
            }

            this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_FILENAME, this.xmlFileName.Text);

            // Same HPAR_NAME append as in XmlOpenDlg, e.g. an existing "X" becomes
            // "X;StyleSheet:C:\d.xsl".
            if (true == this.styleFile.IsChecked)
            {
                String strStyleFiles = "StyleSheet:";

                if (this.Set.ItemExist((int)HncHwpdiaParameterSet.HPAR_NAME) == true)
                {
                    strStyleFiles = this.Set.GetString((int)HncHwpdiaParameterSet.HPAR_NAME);
                    strStyleFiles += ";StyleSheet:";
                }

                strStyleFiles += this.xslFileName.Text;
                this.Set.SetString((int)HncParameterSetModule.HncHwpdiaParameterSet.HPAR_NAME, strStyleFiles);
            }
        }
        #endregion
    }
    #endregion

}

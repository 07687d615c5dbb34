using HclAppModule;

namespace Hcl.FileDialog
{
    /// <summary>
    /// The save-as dialog.
    /// </summary>
    public sealed class HclFileSaveDialog : HclFileDialog
    {
        public HclFileSaveDialog(HclMarker marker)
            : base(marker)
        {
        }

        /// <summary>
        /// The save options (sheet only, save and open) need the spreadsheet's own dialog
        /// template; the system dialog shows none.
        /// </summary>
        public void EnableSaveOption() { }

        public bool GetCurrentSheetOnly() { return false; }
        public bool GetSaveAndOpen() { return false; }

        protected override System.Windows.Forms.FileDialog CreateDialog()
        {
            return new System.Windows.Forms.SaveFileDialog();
        }
    }
}

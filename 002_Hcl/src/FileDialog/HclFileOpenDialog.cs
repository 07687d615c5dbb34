using HclAppModule;

namespace Hcl.FileDialog
{
    /// <summary>
    /// The open-file dialog.
    /// </summary>
    public sealed class HclFileOpenDialog : HclFileDialog
    {
        private bool allowMultiSelect;

        public HclFileOpenDialog(HclMarker marker)
            : base(marker)
        {
        }

        public void SetAllowMultiSelect(bool allow) { allowMultiSelect = allow; }

        /// <summary>
        /// The open options (read-only, copy) need the spreadsheet's own dialog template; the
        /// system dialog shows none.
        /// </summary>
        public void EnableOpenOption() { }

        protected override System.Windows.Forms.FileDialog CreateDialog()
        {
            return new System.Windows.Forms.OpenFileDialog { Multiselect = allowMultiSelect };
        }
    }
}

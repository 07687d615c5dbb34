// Stand-in for the vendor framework's CommonNetfficeFileDlg.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class CommonNetfficeFileDlg : Hnc.Controls.Views.Dialog
    {
        public enum NetfficeDlgType { Open, Save }
        public CommonNetfficeFileDlg(Hnc.Controls.Engine engine, NetfficeDlgType type) { ControlEngine = engine; Type = type; }
        public NetfficeDlgType Type { get; private set; }
        public virtual void OnInit() { }
        public virtual void OnSelectionChangedFileTypeCombo(object sender, EventArgs e) { }
        public virtual void OnChangedFileTypeComboIndex() { }
        public virtual void OnPasswordButton() { }
        public virtual void OnSaveOptionButton() { }
    }
}

// Stand-in for the vendor office framework's CommonNetfficePanel (the start screen's cloud open/save panel).
namespace Hnc.Office.Dlg
{
    public class CommonNetfficePanel : LauncherPanel
    {
        public enum NetfficeType { OpenType, SaveType, FILE_OPEN = OpenType, FILE_SAVE = SaveType }
        public CommonNetfficePanel(Hnc.Controls.Engine engine, NetfficeType type) : base(engine, "common_netffice_panel.xml") { netfficeType = type; }
        protected NetfficeType netfficeType;
        protected int defaultFileTypeIndex;
        public virtual void OnInit() { }
        protected override void OninitPanel() { OnInit(); }
        public virtual string[] GetFileTypeList() { return new string[0]; }
        public virtual void OnOk_Open(string filePath) { }
        public virtual void OnOk_Save(string filePath) { }
        public virtual void OnPasswordButton() { }
        public int FileTypeComboSelectedIndex { get; private set; }
        protected void SetFileTypeComboSelectedIndex(int index) { FileTypeComboSelectedIndex = index; }
        protected string defaultOpenExt;
        protected Hnc.Controls.Widgets.Button passwordButton = new Hnc.Controls.Widgets.Button();
    }
}

// Stand-in for the vendor framework's RichEdit (multi-line text box).
namespace Hnc.Controls.Widgets
{
    public class RichEdit : Edit
    {
        public RichEdit() { }
        public RichEdit(Hnc.Controls.Engine engine) : base(engine) { }

        public bool IsEditable { get; set; } = true;
        public System.Windows.Documents.FlowDocument Document { get; set; } = new System.Windows.Documents.FlowDocument();
        public Hnc.Controls.AttrType.VertAlign VertAlign { get; set; }
        public bool IsDocumentEnabled { get; set; }
        public bool BorderVisibility { get; set; }
        public void SetContextMenu(System.Windows.Controls.ContextMenu menu) { ContextMenu = menu; }
    }
}

using HslAppModule;

namespace Hsl.Layout
{
    public class HslPrintPreviewLayout : HslOtherLayout
    {
        public HslPrintPreviewLayout(HslLayoutManager layoutManager, Hnc.Controls.Manager.WorkspaceManager workspaceManager)
            : base(layoutManager, true, workspaceManager)
        {
        }

        public override int GetViewStyle()
        {
            return (int)DocumentView.viewPrintPreview;
        }
    }
}

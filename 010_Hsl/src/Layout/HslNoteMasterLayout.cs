using HslAppModule;

namespace Hsl.Layout
{
    public class HslNoteMasterLayout : HslOtherLayout
    {
        public HslNoteMasterLayout(HslLayoutManager layoutManager, Hnc.Controls.Manager.WorkspaceManager workspaceManager)
            : base(layoutManager, true, workspaceManager)
        {
        }

        public override int GetViewStyle()
        {
            return (int)DocumentView.viewNoteMaster;
        }
    }
}

/*
 * A note layout built on HslOtherLayout that passes true to the base constructor and reports view
 * style 3.
 */
using Hnc.Controls.Manager;

namespace Hsl.Layout
{
    public class HslSlideNoteLayout : HslOtherLayout
    {
        public HslSlideNoteLayout()
        {
        }
        
        public HslSlideNoteLayout(HslLayoutManager layoutManager, WorkspaceManager workspaceManager)
            : base(layoutManager, true, workspaceManager)
        {

        }

        public override int GetViewStyle()
        {
            return 3;
        }
    }
}

using Hnc.Controls;

namespace Hcl.Widgets
{
    /// <summary>
    /// Page-setup preview of the margins, drawn by the engine.
    /// </summary>
    public class MarginPreview : HclOwnerDrawWidget
    {
        public MarginPreview(Engine engine)
            : base(engine)
        {
        }
    }
}

using Hnc.Controls;
using Hnc.Controls.Views;

namespace Hcl.Widgets
{
    /// <summary>
    /// The drop-down menu of an auto-filter button.
    /// </summary>
    public class AutoFilterMenu : ContextMenu
    {
        public AutoFilterMenu(Engine engine)
            : base(engine)
        {
        }
    }

    /// <summary>
    /// The drop-down menu of a smart-table header's filter button.
    /// </summary>
    public class SmartTableFilterMenu : AutoFilterMenu
    {
        public SmartTableFilterMenu(Engine engine)
            : base(engine)
        {
        }
    }

    /// <summary>
    /// The drop-down menu of a pivot-table field's filter button.
    /// </summary>
    public class PivotFilterMenu : AutoFilterMenu
    {
        public PivotFilterMenu(Engine engine)
            : base(engine)
        {
        }
    }
}

using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Widget that the UX XML element of the same name creates (see Loader/HslAnimationTimelineRulerLoader); it runs
    /// the command bound to it.
    /// </summary>
    public partial class HslAnimationTimelineRuler : Hnc.Controls.Widgets.Widget
    {
        public HslAnimationTimelineRuler(Engine engine)
            : base(engine)
        {
        }
    }
}

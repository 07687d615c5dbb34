using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Widget that the UX XML element of the same name creates (see Loader/HslTimeLineLeftScrollButtonLoader); it runs
    /// the command bound to it.
    /// </summary>
    public class HslTimeLineLeftScrollButton : Hnc.Controls.Widgets.Button
    {
        public HslTimeLineLeftScrollButton(Engine engine)
            : base(engine)
        {
        }
    }
}

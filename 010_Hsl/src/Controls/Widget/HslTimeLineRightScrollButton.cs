using Hnc.Controls;
using Hnc.Controls.Widgets;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary>
    /// Widget that the UX XML element of the same name creates (see Loader/HslTimeLineRightScrollButtonLoader); it runs
    /// the command bound to it.
    /// </summary>
    public class HslTimeLineRightScrollButton : Hnc.Controls.Widgets.Button
    {
        public HslTimeLineRightScrollButton(Engine engine)
            : base(engine)
        {
        }
    }
}

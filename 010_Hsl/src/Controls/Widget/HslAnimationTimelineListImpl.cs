using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> The list inside the animation timeline that holds its items. </summary>
    public class HslAnimationTimelineListImpl : System.Windows.Controls.ListBox
    {
    }
}

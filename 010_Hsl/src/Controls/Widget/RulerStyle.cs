using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> How a ruler is drawn. </summary>
    public enum RulerStyle
    {
        None,
    }
}

using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> What the master thumbnail tree asks of the view that owns it. </summary>
    public interface IHslThumbnailTreeViewCtrlSite
    {
    }
}

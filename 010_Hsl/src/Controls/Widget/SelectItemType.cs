using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Hsl.Controls.Widget
{
    /// <summary> What a thumbnail tree selection holds. </summary>
    public enum SelectItemType
    {
        NONE, None = NONE, Item, OutsideSection, SlideMaster, SlideMasterLayout,
    }
}

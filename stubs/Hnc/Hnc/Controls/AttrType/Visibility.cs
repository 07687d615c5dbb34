// Stand-in for the vendor framework's Visibility.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.AttrType
{
    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed,
        Show = Visible,
        Hide = Hidden,
        Gone = Collapsed,
        GONE = Collapsed,
        NoneAutoLayout = Collapsed,
        VISIBILITY_VISIBLE = Visible,
        VISIBILITY_HIDDEN = Hidden,
        Off,
        On,
        Disable,
        Collapse = Collapsed,
        Invisible = Hidden,
        VISIBLE = Visible,
        HIDE = Hidden,
        VISIBILITY_NONE = Collapsed,
        Normal = Visible,
        False = Collapsed,
        Dontcare = Disable + 1,
    }
}

// Stand-in for the vendor framework's ContainerType.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public enum ContainerType
    {
        eInvalidLocation = -1,
        Text,
        Horizontal,
        Vertical,
        RadioStrip,
        RadioGallery,
        CheckStrip,
        CheckGallery,
        Page,
        Universal,
        Cell,
        CellName,
        Default,
        View,
        Main,
        StatusBar,
        ColorPick,
        Combo,
        Menu,
        NonAutomaticWidth,
        NativeToolBar,
    }
}

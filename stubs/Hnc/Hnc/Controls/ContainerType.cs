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
        Application,
        Canvas,
        ColorScheme,
        Dialog,
        UniformGrid,
        Document,
        EditLabel,
        MessageBox,
        STATIC_TEXTBOX,
        SetupTitle,
        Symbol,
        Orientation = 33,
        StatusHorzModel = 34,
        ToolTip = 35,
        Toolbar = 36,
        Frame = 37,
        HugeIconMenu = 38,
        UserCatalogList = 39,
        QAT = 40,
        Gallery = 41,
    }
}

// Stand-in for the vendor framework's ItemType.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Widgets
{
    public enum ItemType
    {
        ITEM_TYPE_STRING, ITEM_TYPE_INTEGER, ITEM_TYPE_FLOAT, ITEM_TYPE_COLOR, ITEM_TYPE_COMBO, ITEM_TYPE_COMBOBOOL, ITEM_TYPE_DLGBTN,
    }
}

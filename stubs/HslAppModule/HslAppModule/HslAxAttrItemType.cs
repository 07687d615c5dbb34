// Stand-in for the native engine module's HslAxAttrItemType.
using System;
using System.Collections.Generic;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

namespace HslAppModule
{
    public enum HslAxAttrItemType
    {
        eAXI_BOOL, eAXI_NUMBER, eAXI_FLOAT, eAXI_STRING, eAXI_COLOR, eAXI_FONT, eAXI_PICTURE, eAXI_ENUM,
    }
}

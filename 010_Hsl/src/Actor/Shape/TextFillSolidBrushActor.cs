using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 文本填充单色填充
    /// </summary>
    class TextFillSolidBrushActor : SolidBrushActor
    {
        
    }
}

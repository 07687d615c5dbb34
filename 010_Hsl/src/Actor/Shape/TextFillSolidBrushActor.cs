using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Office.Util;
using Hsl.Define.Shape;
using TalretecParameterSetModule;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 文本填充单色填充
    /// </summary>
    class TextFillSolidBrushActor : SolidBrushActor
    {
        
    }
}

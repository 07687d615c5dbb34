using Talretec.Controls;
using Talretec.Controls.Widgets;
using Talretec.Office.Util;
using Hsl.Define.Shape;
using TalretecParameterSetModule;
using Talretec.Office.UI.Resource;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 文本轮廓单色填充
    /// </summary>
    class TextOutlineSolidBrushActor : OutlineSolidBrushActor
    {
        
    }
}

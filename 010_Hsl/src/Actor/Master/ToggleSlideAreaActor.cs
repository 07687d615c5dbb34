using Hnc.Controls;
using Hsl.Controls;
using HslAppModule;
using Hsl.Define;
using HslAppModule;
using HncParameterSetModule;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 幻灯片区域的放大与缩小动作类
    /// </summary>
    internal class ToggleSlideAreaActor : HslActor
    {
        
    }
}

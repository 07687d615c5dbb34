using Hnc.Controls;
using HslAppModule;
using HncParameterSetModule;

using HslAppModule;
using Hsl.Define;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 日期动作类
    /// </summary>
    internal class ToggleDateActor : HslActor
    {
        
    }
}

using Hnc.Controls;
using HslAppModule;
using HncParameterSetModule;

using HslAppModule;
using Hsl.Define;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 页码动作类
    /// </summary>
    internal class TogglePageNumActor : HslActor
    {
        
    }
}

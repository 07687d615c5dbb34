using Hnc.Controls;
using HncParameterSetModule;
using HslAppModule;

using Hsl;
using HslAppModule;
using Hsl.Define;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 页眉动作类
    /// </summary>
    internal class ToggleHeaderActor : HslActor
    {
       
    }
}

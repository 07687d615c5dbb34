using Hnc.Controls;
using Hsl.Controls;
using HslAppModule;
using Hsl.Define;
using HslAppModule;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 页眉放大动作类
    /// </summary>
    internal class ToggleBodyActor : HslActor
    {
        
    }
}

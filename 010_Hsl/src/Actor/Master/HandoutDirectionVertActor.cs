using Hnc.Office.Dlg;
using HslAppModule;
using Hnc.Controls;
using HncParameterSetModule;

using HslAppModule;
using Hsl.Define;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 讲义版式竖版方向
    /// </summary>
    internal class HandoutDirectionVertActor : HslActor
    {
        

        
    }
}

using Hnc.Office.Dlg;
using HslAppModule;
using Hnc.Controls;
using HncParameterSetModule;

using HslAppModule;
using Hsl.Define;


namespace Hsl.Actor.Master
{
    /// <summary>
    /// 笔记竖版方向动作类
    /// </summary>
    internal class NoteDirectionVertActor : HslActor
    {
       
        
    }
}

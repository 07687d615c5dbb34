using AlbumMaker.Define;
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Foundation.Interface;
using Hnc.Foundation.Manager;


namespace Hsl.Actor.Diagram
{
    /// <summary>
    /// Declares no members; all behaviour comes from HslActor.
    /// </summary>
    internal class DiagramBranchStandardActor : HslActor
    {

    }
}

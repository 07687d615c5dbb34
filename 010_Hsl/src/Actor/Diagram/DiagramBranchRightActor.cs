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
    /// Declares nothing; every behaviour comes from the HslActor base.
    /// </summary>
    internal class DiagramBranchRightActor : HslActor
    {

    }
}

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
    /// Empty body; the command runs on HslActor behaviour alone.
    /// </summary>
    internal class DiagramBranchLeftActor : HslActor
    {

    }
}

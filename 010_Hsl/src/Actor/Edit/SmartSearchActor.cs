using AlbumMaker.Define;
using HShow.Controls;
using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Foundation.Manager;
using Hnc.Office.Document;

namespace Hsl.Actor.Edit
{
    /// <summary>
    /// Empty body; the command relies entirely on HslActor behaviour.
    /// </summary>
    internal class SmartSearchActor : HslActor
    {
    }
}

/*
 * Declares SaveNetfficeDlgMenuActor as an HslActor subclass that adds no members and inherits all
 * of its behavior.
 */
namespace Hsl.Actor.Tool
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Views;
    using HslAppModule;
    using HncParameterSetModule;
    using HncOfficeModule;

    class SaveNetfficeDlgMenuActor : HslActor
    {
      
    }
}

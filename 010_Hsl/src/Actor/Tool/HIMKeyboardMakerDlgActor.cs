/*
 * Declares HIMKeyboardMakerDlgActor as an HslActor subclass that adds no members and relies on
 * inherited behavior.
 */
namespace Hsl.Actor.Tool
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Controls.Panels;
    using HncParameterSetModule;
    using HslAppModule;
    using System.Web;

    class HIMKeyboardMakerDlgActor : HslActor
    {
    }
}

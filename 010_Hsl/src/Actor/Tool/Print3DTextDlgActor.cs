/*
 * Declares Print3DTextDlgActor as an HslActor subclass with no members of its own.
 */
namespace Hsl.Actor.Tool
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Panels;
    using HncParameterSetModule;
    using HslAppModule;
    using HncOfficeModule;

    class Print3DTextDlgActor : HslActor
    {
    }
}

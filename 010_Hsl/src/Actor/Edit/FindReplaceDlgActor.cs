/*
 * Reuses FindDlgActor unchanged: same converter, dialog-set fields and event handlers.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hsl;
    using HslAppModule;
    using System.Windows;

    internal class FindReplaceDlgActor : FindDlgActor
    {
    }
}

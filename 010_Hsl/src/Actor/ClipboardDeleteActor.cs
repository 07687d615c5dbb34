/*
 * On update, refreshes the framework with flag 0x800; running keeps the HslFrameActor defaults.
 */
namespace Hsl.Actor
{
    using Hnc.Controls;
    using Hsl;

    internal class ClipboardDeleteActor : HslFrameActor
    {
        protected override void OnUpdate()
        {
            HslApp.Framework.Update(0x800, false);
        }
    }
}

/*
 * Overrides nothing, so HslCheckableUpdater supplies all of its checked and enabled behaviour.
 */
namespace Hsl.Updater.View
{
    class PreViewColorTypeBWUpdater : HslCheckableUpdater
    {
    }
}

/*
 * Declares an updater whose body is empty, so HslCheckableUpdater supplies all of its behaviour.
 */
namespace Hsl.Updater.Background
{
    class BackgroundColorAutoUpdater : HslCheckableUpdater
    {

    }
}

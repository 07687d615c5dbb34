/*
 * Updater adding nothing to FillTextureListUpdater, so it inherits all its behaviour.
 */
namespace Hsl.Updater.Shape
{
    class MarkerFillTextureList : FillTextureListUpdater
    {
        public MarkerFillTextureList()
        {

        }
    }
}

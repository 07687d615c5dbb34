/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Master
{
	class InsertDiagramPlaceholderUpdater : HslUpdater
	{
		public InsertDiagramPlaceholderUpdater() : base()
        {
		}
	}
}

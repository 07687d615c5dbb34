/*
 * Adds no behavior of its own; everything comes from HslUpdater.
 */
namespace Hsl.Updater.Master
{
	class CreateDiagramPlaceholderUpdater : HslUpdater
	{
		public CreateDiagramPlaceholderUpdater() : base()
        {
		}
	}
}

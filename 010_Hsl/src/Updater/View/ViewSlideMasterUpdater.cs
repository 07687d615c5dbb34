/*
 * Reports checked through the inherited IsChecked, given the SlideMaster layout type.
 */
namespace Hsl.Updater.View
{
    class ViewSlideMasterUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked((int)LayoutType.SlideMaster);
        }
    }
}

/*
 * Reports checked through the inherited IsChecked, given the NoteMaster layout type.
 */
namespace Hsl.Updater.View
{
    class ViewNoteMasterUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked((int)LayoutType.NoteMaster);
        }
    }
}

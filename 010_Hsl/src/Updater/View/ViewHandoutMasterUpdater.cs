/*
 * Reports checked through the inherited IsChecked, given the HandoutMaster layout type.
 */
namespace Hsl.Updater.View
{
    class ViewHandoutMasterUpdater : ViewLayoutTypeUpdater
    {
        protected override bool OnIsChecked()
        {
            return IsChecked((int)LayoutType.HandoutMaster);
        }
    }
}

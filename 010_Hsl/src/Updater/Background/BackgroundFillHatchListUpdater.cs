/*
 * Selects the slide background's current hatch pattern in the hatch list. It reuses the shared
 * 48-item hatch list and replaces only the selection lookup, which asks the helper for the
 * background's hatch index.
 */
using Hsl.Updater.Shape;

namespace Hsl.Updater.Background
{
    class BackgroundFillHatchListUpdater : FillHatchListUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return -1;
            }

            HslAppModule.HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return -1;
            }

            return helper.GetBackgroundHatchBrushIndex();
        }
    }
}

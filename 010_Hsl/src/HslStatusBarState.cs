/*
 * Tracks which of eight status bar items are switched on and stores them as one parameter set in
 * the app property HSL_PROPERTY_STATUSBAR_STATE. The constructor loads the flags at once, so a new
 * instance reflects the stored state. SaveStatusBarState writes all eight back as unsigned 1 or 0,
 * replacing the stored set with a fresh one. Anything not stored reads as on.
 */
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl
{
    public class HslStatusBarState
    {
        private const int PSID_STATUS_BAR = 12374;
        private const int IDF_STATUS_BAR = 6;

        /// <summary>
        /// Each flag is keyed by one of these item ids. Save and load must pair every property with
        /// the same id, or flags trade places on the next load.
        /// </summary>
        private const int IDSMI_STATUSBAR_PAGEINFO = 28672;
        private const int IDSMI_STATUSBAR_MASTERNAME = 28673;
        private const int IDSMI_STATUSBAR_VIEWMODE = 28674;
        private const int IDSMI_STATUSBAR_ZOOMFIT = 28675;
        private const int IDSMI_STATUSBAR_ZOOMSLIDER = 28676;
        private const int IDSMI_STATUSBAR_ZOOMINOUT = 28677;
        private const int IDSMI_STATUSBAR_SLIDENOTE = 28678;
        private const int IDSMI_STATUSBAR_ADDONCOUNT = 28679;

        public bool IsStatusBarPageInfoMenu { get; set; }

        public bool IsStatusBarMasterNameMenu { get; set; }

        public bool IsStatusBarViewModeMenu { get; set; }

        public bool IsStatusBarSlideNoteMenu { get; set; }

        public bool IsStatusBarZoomFitMenu { get; set; }

        public bool IsStatusBarZoomInOutSliderMenu { get; set; }

        public bool IsStatusBarZoomInOutMenu { get; set; }

        public bool IsStatusBarAddonCountMenu { get; set; }


        public HslStatusBarState()
        {
            LoadStatusBarState();
        }

        public void SaveStatusBarState()
        {
            // A new set is built on each save, so only the eight items written here end up in the
            // stored property.
            HncParameterSet ps = new HncParameterSet(PSID_STATUS_BAR);

            SetValue(ps, IDSMI_STATUSBAR_PAGEINFO, IsStatusBarPageInfoMenu);
            SetValue(ps, IDSMI_STATUSBAR_MASTERNAME, IsStatusBarMasterNameMenu);
            SetValue(ps, IDSMI_STATUSBAR_VIEWMODE, IsStatusBarViewModeMenu);
            SetValue(ps, IDSMI_STATUSBAR_SLIDENOTE, IsStatusBarSlideNoteMenu);
            SetValue(ps, IDSMI_STATUSBAR_ZOOMFIT, IsStatusBarZoomFitMenu);
            SetValue(ps, IDSMI_STATUSBAR_ZOOMSLIDER, IsStatusBarZoomInOutSliderMenu);
            SetValue(ps, IDSMI_STATUSBAR_ZOOMINOUT, IsStatusBarZoomInOutMenu);
            SetValue(ps, IDSMI_STATUSBAR_ADDONCOUNT, IsStatusBarAddonCountMenu);

            HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_STATUSBAR_STATE, ps);
        }

        private void LoadStatusBarState()
        {
            // The cast throws if the property holds something other than a parameter set. A null
            // property reaches GetValue as null, and every flag becomes true.
            HncParameterSet ps = (HncParameterSet)HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_STATUSBAR_STATE);

            IsStatusBarPageInfoMenu = GetValue(ps, IDSMI_STATUSBAR_PAGEINFO);
            IsStatusBarMasterNameMenu = GetValue(ps, IDSMI_STATUSBAR_MASTERNAME);
            IsStatusBarViewModeMenu = GetValue(ps, IDSMI_STATUSBAR_VIEWMODE);
            IsStatusBarSlideNoteMenu = GetValue(ps, IDSMI_STATUSBAR_SLIDENOTE);
            IsStatusBarZoomFitMenu = GetValue(ps, IDSMI_STATUSBAR_ZOOMFIT);
            IsStatusBarZoomInOutSliderMenu = GetValue(ps, IDSMI_STATUSBAR_ZOOMSLIDER);
            IsStatusBarZoomInOutMenu = GetValue(ps, IDSMI_STATUSBAR_ZOOMINOUT);
            IsStatusBarAddonCountMenu = GetValue(ps, IDSMI_STATUSBAR_ADDONCOUNT);
        }

        /// <summary>
        /// Returns true unless the item is stored with the value 0. A missing set or item counts as
        /// shown, and any nonzero value, such as 2, also gives true.
        /// </summary>
        private bool GetValue(HncParameterSet statusBarSet, int itemID)
        {
            if (statusBarSet == null)
            {
                return true;
            }

            if (!statusBarSet.ItemExist(itemID))
            {
                return true;
            }

            if (statusBarSet.GetUInt(itemID) != 0)
            {
                return true;
            }

            return false;
        }

        private void SetValue(HncParameterSet statusBarSet, int itemID, bool state)
        {
            if (statusBarSet == null)
            {
                return;
            }

            // True is written as 1 and false as 0, with IDF_STATUS_BAR passed as the second
            // argument for every item.
            statusBarSet.SetUInt(itemID, IDF_STATUS_BAR, state ? 1 : 0);
        }
    } // End of class HslStatusBarState
} // End of namespace Hsl

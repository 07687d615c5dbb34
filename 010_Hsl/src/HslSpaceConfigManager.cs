/*
 * Ties the shared config-space hooks to the app proxy's option store. Apply and restore reload the
 * options, save and backup write them, and delete does nothing here. An autosave change resets the
 * current frame's autosave and is skipped when no frame is open.
 */
using Hnc.Office.Controls.Manager;

namespace Hsl
{
    class HslSpaceConfigManager : HncSpaceConfigManager
    {
        public override void OnApplyConfigs()
        {
            HslApp.Instance.AppProxy.LoadOptionProperty();
        }

        public override void OnSaveConfigs()
        {
            HslApp.Instance.AppProxy.SaveOptionProperty();
        }

        public override void OnBackUpLocalConfigs()
        {
            HslApp.Instance.AppProxy.SaveOptionProperty();
        }

        public override void OnDeleteLocalConfigs()
        {
        }

        public override void OnRestoreLocalConfigs()
        {
            HslApp.Instance.AppProxy.LoadOptionProperty();
        }

        public override void OnChangedAutosaveConfigs()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            frame.AutoSave.ResetAutoSaveDramezaSpace();
        }

    } // End of class HslSpaceConfigManager
} // End of namespace Hsl

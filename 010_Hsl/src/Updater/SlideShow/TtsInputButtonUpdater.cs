/*
 * Enables the button only when the base check passes, a frame exists and the TtsInputText action
 * is enabled.
 */
namespace Hsl.Updater.SlideShow
{
    class TtsInputButtonUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;

            var frm = HslApp.Instance.Current;
            if (frm == null)
                return false;

            return frm.IsEnabledAction(HslActionList.TtsInputText, true);
        }
    }
}

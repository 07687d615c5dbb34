/*
 * Keeps the recolour buttons of a background picture panel in step with the frame's cached image
 * effect. The effect id is read from the background image effect set. Each of the None, Grayscale,
 * BlackOrWhite, Sepia and Duotone buttons is checked only when that id matches its ImageEffect
 * value. Sepia and Duotone share the duotone effect and are told apart by asking the UI helper
 * whether the duotone sub-set is sepia. The panel is enabled only when the base allows it and the
 * frame enables the recolour action.
 */
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;

namespace Hsl.Updater.Background
{
    class BackgroundPictureRecolorPanelUpdater : HslUpdater
    {
        /// <summary>
        /// Returns the cached effect set, or null when there is no frame or set; it never creates
        /// one.
        /// </summary>
        protected HncParameterSetModule.HncParameterSet GetParameterSet()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;

            HncParameterSetModule.HncParameterSet image_effect_set = frame.PropertyCache.GetBackgroundImageEffectSet();
            if (image_effect_set == null)
                return null;

            return image_effect_set;
        }

        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            return frame.IsEnabledAction((int)HslAppModule.BackgroundPictureActionId.ActionId_BackgroundPictureRecolor, true);
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            Panel panel = widget as Panel;
            if (panel == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            // Stays 0 when the effect set or its effect item is missing, and the buttons below are
            // then compared against 0.
            int image_effect = 0;
            HncParameterSetModule.HncParameterSet image_effect_set = GetParameterSet();
            if (null != image_effect_set)
            {
                if (image_effect_set.ItemExist((uint)HslAppModule.BackgroundImageParaItemID.AttrBackgroundImageEffect))
                {
                    image_effect = (int)image_effect_set.GetUInt(
                        (uint)HslAppModule.BackgroundImageParaItemID.AttrBackgroundImageEffect);
                }
            }

            Button button = panel.Find(HslAppModule.BackgroundCommonCtrlID.Button_IDC_None, true) as Button;
            button.IsChecked = (image_effect == (int)HslAppModule.ImageEffect.EffectNone) ? true : false;

            button = panel.Find(HslAppModule.BackgroundCommonCtrlID.Button_IDC_Grayscale, true) as Button;
            button.IsChecked = (image_effect == (int)HslAppModule.ImageEffect.EffectGrayscale) ? true : false;

            button = panel.Find(HslAppModule.BackgroundCommonCtrlID.Button_IDC_BlackOrWhite, true) as Button;
            button.IsChecked = (image_effect == (int)HslAppModule.ImageEffect.EffectBlackOrWhite) ? true : false;

            // bSepia stays false unless the effect is duotone and a duotone sub-set exists, so
            // Sepia can only be checked for duotone effects.
            bool bSepia = false;
            if (image_effect == (int)HslAppModule.ImageEffect.EffectDuotone)
            {
                if ((null != image_effect_set)
                && image_effect_set.ItemExist((uint)HslAppModule.BackgroundImageParaItemID.AttrBackgroundImageDuotone))
                {
                    HncParameterSetModule.HncParameterSet duotone_set = image_effect_set.GetItemSet(
                        (uint)HslAppModule.BackgroundImageParaItemID.AttrBackgroundImageDuotone);
                    bSepia = uiHelper.IsSepia(duotone_set);
                }
            }

            button = panel.Find(HslAppModule.BackgroundCommonCtrlID.Button_IDC_Sepia, true) as Button;
            button.IsChecked = (image_effect == (int)HslAppModule.ImageEffect.EffectDuotone && bSepia) ? true : false;

            // The duotone button may be missing from the panel, so its presence is tested first.
            // It is checked for duotone effects that are not sepia.
            if (null != panel.Find("IDC_RecolorDuotone", true))
            {
                button = panel.Find("IDC_RecolorDuotone", true) as Button;
                button.IsChecked = (image_effect == (int)HslAppModule.ImageEffect.EffectDuotone && !bSepia) ? true : false;
            }
        }
    }

}

/*
 * Supplies the background picture contrast for a number control, read from the frame's cached
 * background image effect set and multiplied by 100, e.g. a stored -0.5 gives -50.
 */
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Updater.Background
{
    class BackgroundPictureContrastUpdater : HslNumberEditableUpdater
    {
        protected override KeyValuePair<bool, float> OnGetValue()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return new KeyValuePair<bool, float>(false, 0f);

            HncParameterSetModule.HncParameterSet image_effect_set = frame.PropertyCache.GetBackgroundImageEffectSet();
            if (image_effect_set == null)
                return new KeyValuePair<bool, float>(false, 0f);

            // The bool Key is true, paired with 0, when the property set is absent. It is false
            // when the property set exists without a contrast item, and also when there is no
            // frame or effect set.
            if (!image_effect_set.ItemExist((int)BackgroundImageParaItemID.AttrBackgroundImageProperty))
            {
                return new KeyValuePair<bool, float>(true, 0f);
            }

            HncParameterSetModule.HncParameterSet image_property_set = image_effect_set.GetItemSet((int)BackgroundImageParaItemID.AttrBackgroundImageProperty);
            if (null == image_property_set)
            {
                return new KeyValuePair<bool, float>(true, 0f);
            }

            if (!image_property_set.ItemExist((int)BackgroundImageParaItemID.AttrBackgroundImageContrast))
            {
                return new KeyValuePair<bool, float>(false, 0f);
            }
            float value = image_property_set.GetFloat(
                (int)BackgroundImageParaItemID.AttrBackgroundImageContrast) * 100;
            return new KeyValuePair<bool, float>(true, value);
        }
    }

}

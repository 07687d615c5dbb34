/*
 * Ticks the background watermark check only when the cached background picture has brightness 0.7
 * and contrast -0.5.
 */
using System;
using Hnc.Controls.Widgets;
using HslAppModule;
using HncParameterSetModule;


namespace Hsl.Updater.Background
{
    /// <summary>
    /// 设置背景水印效果
    /// </summary>
    class BackgroundWatermarkEffectUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            // Widgets that are not a Check are ignored. With a Check, each missing level (effect
            // set, property set, brightness item or contrast item) clears the tick.
            Check check = widget as Check;
            if (null == check)
                return;

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
                return;

            double brightness = 0;
            double contrast = 0;
            HncParameterSet image_effect_set = frame.PropertyCache.GetBackgroundImageEffectSet();
            if (null == image_effect_set)
            {
                check.IsChecked = false;
                return;
            }
            if (!image_effect_set.ItemExist((uint)BackgroundImageParaItemID.AttrBackgroundImageProperty))
            {
                check.IsChecked = false;
                return;
            }

            //获取背景图片属性参数集
            HncParameterSet image_property_set = image_effect_set.GetItemSet(
                (uint)BackgroundImageParaItemID.AttrBackgroundImageProperty
            );
            if (null == image_property_set)
            {
                check.IsChecked = false;
                return;
            }
            if (!image_property_set.ItemExist((uint)BackgroundImageParaItemID.AttrBackgroundImageBrightness))
            {
                check.IsChecked = false;
                return;
            }
            if (!image_property_set.ItemExist((uint)BackgroundImageParaItemID.AttrBackgroundImageContrast))
            {
                check.IsChecked = false;
                return;
            }
            brightness = image_property_set.GetFloat((uint)BackgroundImageParaItemID.AttrBackgroundImageBrightness);
            contrast = image_property_set.GetFloat((uint)BackgroundImageParaItemID.AttrBackgroundImageContrast);
            // The tolerances differ: brightness must lie within 0.0001 of 0.7 and contrast within
            // 0.001 of -0.5. For example, 0.70005 with -0.4995 ticks the box, while brightness
            // 0.7002 does not. The float values are widened to double, and the tolerance also
            // absorbs the float rounding of 0.7.
            if (Math.Abs(brightness - 0.7) < 0.0001 && Math.Abs(contrast - (-0.5)) < 0.001)
            {
                check.IsChecked = true;
                return;
            }
            check.IsChecked = false;
        }
    }

}

/*
 * Turns a color picked for a shape's animation into a parameter set for the base color-button
 * action, placing it at item 16402. It first reads the selected shape's animation properties from
 * the current frame. It returns null, so no action runs, when that read reports 0, when item 28672
 * is missing, or when the color cannot be converted. The new color goes into a nested 28676 set,
 * and any existing 16403 color is copied across so it is kept.
 */
using Wdgs = Hnc.Controls.Widgets;
using Hsl.Define;
using Hnc.Office.Util;

namespace Hsl.Actor.Animation
{
    class AnimationFillColorListActor : HslColorPickerActor
    {
        public AnimationFillColorListActor() : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
        {
        }

        protected override HncParameterSetModule.HncParameterSet OnToParameterSet(Hnc.Controls.Widgets.ColorInfo colorInfo)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }

            var parameterset = new HncParameterSetModule.HncParameterSet(12337);
            var parameterset1 = new HncParameterSetModule.HncParameterSet(12332);
            int flag = frame.GetSelectShapeAnimationProperty(parameterset);
            //当图形没有挂载动画时不处理
            if (flag == 0)
            {
                parameterset.Dispose();
                return null;
            }

            if(parameterset == null)
            {
                return null;
            }
            //当不是基本动画时不处理
            if (parameterset.ItemExist(28672) == false)
            {
                parameterset.Dispose();
                return null;
            }

            // Nested set holding the colors currently stored on the shape; the 16403 color is read
            // from it below.
            parameterset1 = parameterset.GetItemSet(28676);
            if (parameterset1 == null)
            {
                return null;
            }

            var colorSet = ParameterSetUtil.ToColorParameterSet(colorInfo);
            if (colorSet == null)
            {
                return null;
            }

            // A fresh set is built for the result instead of editing the read one, so only the
            // color items are sent.
            var set = new HncParameterSetModule.HncParameterSet(12337);
            var set1 = new HncParameterSetModule.HncParameterSet(12332);
            set1.SetItemSet(16402, colorSet);
            set.SetItemSet(28676, set1);

            // Without this copy the result would carry only the new color; copying the stored
            // 16403 set keeps the other color as it was.
            if (parameterset1.ItemExist(16403))
            {
                set1.SetItemSet(16403, parameterset1.GetItemSet(16403));
            }

            return set;
        }
    }
}

/*
 * Does the same job as the 16402 color actor but with the two items swapped: the picked color goes
 * into item 16403 of the nested 28676 set, and any existing 16402 color is copied across. It reads
 * the selected shape's animation properties first. It returns null, so no action runs, when that
 * read reports 0, item 28672 is missing, or the color cannot be converted.
 */
using Wdgs = Hnc.Controls.Widgets;
using Hsl.Define;
using Hnc.Office.Util;

namespace Hsl.Actor.Animation
{
    class AnimationFillColorSecondListActor : HslColorPickerActor
    {
        public AnimationFillColorSecondListActor()
            : base(HslDef.HslFrameProperty.HSL_PROPERTY_NONE)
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

            if (parameterset == null)
            {
                return null;
            }
            //当不是基本动画时不处理
            if (parameterset.ItemExist(28672) == false)
            {
                parameterset.Dispose();
                return null;
            }

            // Nested set with the colors currently stored on the shape, used only to carry the
            // 16402 color over.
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

            // The result is a new set holding only the color items, not the full property set read
            // above.
            var set = new HncParameterSetModule.HncParameterSet(12337);
            var set1 = new HncParameterSetModule.HncParameterSet(12332);
            set1.SetItemSet(16403, colorSet);
            set.SetItemSet(28676, set1);
            // Without this copy the result would carry only the new color; carrying the stored
            // 16402 set keeps the other color unchanged.
            if (parameterset1.ItemExist(16402))
            {
                set1.SetItemSet(16402, parameterset1.GetItemSet(16402));
            }

            return set;
        }
    }
}

/*
 * Shows a Linear row only when the selected shape's emphasis animation is the font-size kind.
 * OnUpdate hides the row and measures it, then fills a parameter set with the shape animation
 * properties of the current frame. It descends into the nested set under item 28676 and checks
 * whether that set's item 28672 equals enum_EmphasisAnimation_FontSize. Only that match makes the
 * row visible, and every other path keeps it collapsed.
 */
using Hnc.Office;
using Hnc.Office.Util;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Manager;
using Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using Hsl.Define;
using Hsl.Util;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Animation
{
    class AnimationOptionFontSizeLinearUpdater : HslUpdater
    {

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;
            Linear optionLinear = widget as Linear;
            if (optionLinear == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            // Collapsed is the starting state, so a zero result or any missing item returns with
            // the row hidden. UpdatePopupMeasure sees only this collapsed state.
            optionLinear.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure(optionLinear);

            HncParameterSet animationset = new HncParameterSet((int)FrameParamID.FRMID_COM_SHAPEANIMATION_PROPERTY);
            int ret = frame.GetSelectShapeAnimationProperty(animationset);
            if (animationset == null)
                return;
            if (ret == 0)
            {
                animationset.Dispose();
                return;
            }
            if (!animationset.ItemExist(28672))
            {
                animationset.Dispose();
                return;
            }
            int animationType = (int)animationset.GetUInt(28672);

            if (!animationset.ItemExist(28676))
            {
                animationset.Dispose();
                return;
            }

            HncParameterSet animationadditionset = animationset.GetItemSet(28676);
            if (animationadditionset == null)
            {
                animationset.Dispose();
                return;
            }

            // The row becomes visible only when the nested item exists and equals FontSize. The
            // outer set is disposed afterwards, which also covers the nested set obtained from it.
            if (animationadditionset.ItemExist(28672))
            {
                int animationEm = (int)animationadditionset.GetUInt(28672);

                switch (animationEm)
                {
                    case (int)EmphasisAnimationType.enum_EmphasisAnimation_FontSize:
                        optionLinear.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }
            animationset.Dispose();
        }
    }
}

/*
 * Shows a Linear row only for certain animations on the selected shape. OnUpdate collapses the
 * row, reads the shape animation parameter set from the current frame, and continues only when
 * item 28679 equals eAnimationSqu_AuthorCode_Dance and the nested set under item 28676 exists. It
 * then makes the row visible when the value of item 28672 is one of the twelve listed case values.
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
    class AnimationOptionPathLinearUpdater : HslUpdater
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

            // Starting collapsed means every early return below, including a non-matching value in
            // item 28679, leaves the row hidden.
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

            int type = (int)animationset.GetUInt(28679);
            // Any value other than eAnimationSqu_AuthorCode_Dance disposes the set and stops here.
            if (type != (int)AnimationSquParam.eAnimationSqu_AuthorCode_Dance)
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

            // The nested set is fetched but not read here; it only has to exist. A type outside
            // the listed values, such as 126 or 128, falls to default and the row stays collapsed.
            switch (animationType)
            {
                    // 路径动画
                case 122:
                case 123:
                case 124:
                case 125:
                case 127:
                case 129:
                case 133:
                case 134:
                case 138:
                case 139:
                case 140:
                case 141:
                    {
                        optionLinear.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                    } break;
                default:
                    break;
            }
            animationset.Dispose();
        }
    }

}

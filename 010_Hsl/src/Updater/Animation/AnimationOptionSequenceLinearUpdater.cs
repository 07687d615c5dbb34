/*
 * Shows a Linear row when nonzero values are stored in the selected shape's animation properties.
 * OnUpdate collapses the row, loads the shape animation parameter set from the current frame, and
 * reads the nested set under item 28676. The row becomes visible only when nested item 28682 is
 * nonzero, item 28683 exists and the value read from item 28693 is nonzero. Any other outcome
 * leaves it collapsed.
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
    class AnimationOptionSequenceLinearUpdater : HslUpdater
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

            // Collapsing first means each failed check below simply returns or falls through with
            // the row hidden.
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
            // The checks are nested, so each one runs only if the previous one passed. For
            // example, 28682 = 1 with 28683 present and 28693 = 0 keeps the row hidden, and 28682
            // = 0 stops at the first test.
            if (animationadditionset.ItemExist(28682))
            {
                int firstFlag = (int)animationadditionset.GetUInt(28682);
                if (firstFlag != 0)
                {
                    if (animationadditionset.ItemExist(28683))
                    {
                        int secondFlag = (int)animationadditionset.GetUInt(28693);
                        if (secondFlag != 0)
                        {
                            optionLinear.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                        }
                    }
                }
            }
            animationset.Dispose();
        }
    }
}

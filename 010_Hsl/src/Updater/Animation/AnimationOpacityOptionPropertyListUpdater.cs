/*
 * Sets the selected row of a List widget from the animation properties of the current frame's
 * selected shape. OnUpdate fills a parameter set through GetSelectShapeAnimationProperty and
 * checks that items 28672 and 28676 exist. It then takes the nested set under 28676 and hands it
 * to HslAnimationUtil.GetPropertySelectIndex. Any failed step returns early and leaves the list's
 * selection untouched.
 */
using System.Collections.Generic;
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
    class AnimationOpacityOptionPropertyListUpdater : HslUpdater
    {

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;
            List optionList = widget as List;
            if (optionList == null || optionList.Id == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HncParameterSet animationset = new HncParameterSet((int)FrameParamID.FRMID_COM_SHAPEANIMATION_PROPERTY);
            int ret = frame.GetSelectShapeAnimationProperty(animationset);
            if (animationset == null)
                return;
            // On a zero result the set is disposed and the list keeps its previous selection.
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

            // Only the outer set is disposed here; the nested set came from it through GetItemSet
            // and is not disposed separately.
            optionList.SelectedIndex = HslAnimationUtil.GetPropertySelectIndex(animationadditionset);
            animationset.Dispose();
        }
    }
}

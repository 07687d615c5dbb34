/*
 * Sets a List widget's selection from the selected shape's animation properties. OnUpdate loads
 * the shape animation parameter set from the current frame, requires items 28672 and 28676, and
 * reads the nested set under 28676. When nested item 28682 exists and is nonzero,
 * HslAnimationUtil.GetSquenceSelectIndex computes the index from the nested set.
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
    class AnimationOptionSequenceListUpdater : HslUpdater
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
            // A missing or zero 28682 leaves the list's current selection unchanged. Unlike the
            // font-size list, no check on item 28683 is made here.
            if (animationadditionset.ItemExist(28682))
            {
                int num = (int)animationadditionset.GetUInt(28682);
                if (num != 0)
                {
                    optionList.SelectedIndex = HslAnimationUtil.GetSquenceSelectIndex(animationadditionset);
                }
            }
            // The outer set is disposed once the nested set is no longer needed; the nested set
            // has no Dispose call of its own.
            animationset.Dispose();
        }
    }

}

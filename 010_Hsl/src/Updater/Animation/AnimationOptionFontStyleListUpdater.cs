/*
 * Sets a multi-select List widget's selected entries from font-style values in the selected
 * shape's animation properties. After loading the shape animation parameter set and its nested set
 * under item 28676, it proceeds only when nested item 28682 is nonzero and item 28683 exists.
 * Nested items 28675, 28676 and 28677, when present and nonzero, map to list indexes 0, 1 and 2.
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
    class AnimationOptionFontStyleListUpdater : HslUpdater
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

            if (animationadditionset.ItemExist(28682))
            {
                int num = (int)animationadditionset.GetUInt(28682);
                if (num != 0 && animationadditionset.ItemExist(28683))
                {
                    // Clearing runs with IsEventLock set to true, and the lock is reset to false
                    // before the new indexes are assigned, so only the final assignment below runs
                    // unlocked.
                    optionList.IsEventLock = true;
                    optionList.SelectedIndexes.Clear();
                    optionList.IsEventLock = false;
                    // Each item is checked on its own, so any combination can be selected. For
                    // example, 28675 = 1, 28676 = 0 and 28677 = 1 give indexes {0, 2}, and all
                    // zeros give an empty selection.
                    List<int> indexs = new List<int>();
                    if (animationadditionset.ItemExist(28675) && animationadditionset.GetUInt(28675) != 0)
                    {
                        indexs.Add(0);
                    }
                    // In the nested set, key 28676 is read as a number; this is distinct from the
                    // outer set's 28676, which holds the nested set.
                    if (animationadditionset.ItemExist(28676) && animationadditionset.GetUInt(28676) != 0)
                    {
                        indexs.Add(1);
                    }
                    if (animationadditionset.ItemExist(28677) && animationadditionset.GetUInt(28677) != 0)
                    {
                        indexs.Add(2);
                    }
                    // The built list replaces the selection as a whole.
                    optionList.SelectedIndexes = indexs;
                }
            }
            animationset.Dispose();
        }
    }
}

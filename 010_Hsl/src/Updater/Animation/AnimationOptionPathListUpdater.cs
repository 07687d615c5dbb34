/*
 * Points a List widget at the data source and selection that match the selected shape's animation
 * type. OnUpdate loads the shape animation parameter set from the current frame, reads item 28672
 * as the type, and requires the nested set under item 28676 before going on. HslAnimationUtil maps
 * the type to a selection index and to a data source name, which the frame engine's
 * DataSourceManager resolves.
 */
using System.Collections.Generic;
using Hnc.Office;
using Hnc.Office.Util;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Manager;
using Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using Hsl.Define;
using Hsl.Util;
using HslAppModule;
using HncParameterSetModule;
using Hnc.Frame;

namespace Hsl.Updater.Animation
{
    class AnimationOptionPathListUpdater : HslUpdater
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
            int animationType = (int)animationset.GetUInt(28672);
            int animationsubType = 0;
            if (animationset.ItemExist(28673))
            {
                animationsubType = (int)animationset.GetUInt(28673);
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
            // The nested set is checked but not read; only animationType drives the list.
            FrameEngine engine = HslApp.Instance.FrameEngine;
            DataSource dataSource = null;
            {
                // SelectedIndex is assigned before the items source is swapped. When GetAt returns
                // null, the list keeps its existing ItemsSource and only the index changes.
                optionList.SelectedIndex = HslAnimationUtil.GetPathTypeSelectIndex(animationType);
                dataSource = engine.DataSourceManager.GetAt(HslAnimationUtil.GetPathTypeImageString(animationType));
                if (dataSource != null)
                {
                    optionList.ItemsSource = dataSource;
                }
            }
            animationset.Dispose();
        }
    }
}

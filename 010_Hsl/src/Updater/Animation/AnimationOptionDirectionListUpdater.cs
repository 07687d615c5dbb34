/*
 * Rebuilds a List widget's items and selection from the selected shape's action animation.
 * OnUpdate loads the shape animation properties from the current frame, reads item 28672 into
 * animationType and item 28673 into bOut, then branches on item 28672 of the nested set under
 * 28676. For a direction action it lists the directions the type supports, each with a localized
 * label and an icon, and selects the stored one. For a rotation action it lists two fixed entries
 * and selects one by the sign of a stored value. Other action kinds leave the list as it was.
 */
using System.Collections.Generic;
using System.Text;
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

namespace Hsl.Updater.Animation
{
    class AnimationOptionDirectionListUpdater : HslUpdater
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
            // bOut stays false when item 28673 is absent, and any nonzero value sets it to true.
            // Below, it picks the label and icon variant for each direction.
            bool bOut = false;
            if (animationset.ItemExist(28673))
            {
                bOut = animationset.GetUInt(28673) == 0 ? false : true;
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

            if (animationadditionset.ItemExist(28672))
            {
                int animationAct = (int)animationadditionset.GetUInt(28672);

                switch (animationAct)
                {
                    // 方向选择
                    case (int)ActionAnimationType.enum_ActionAnimation_Dir:
                        {
                            // The stored direction is only used to find which rebuilt entry to
                            // select.
                            HslAnimationDef.HslDirection animationDir = (HslAnimationDef.HslDirection)animationadditionset.GetUInt(28673);

                            int directions = HslActionUtil.GetHslAnimationSupportedDirs(animationType);
                            // On a zero result the method returns before RemoveAll, so the list
                            // keeps its previous items and selection.
                            if (directions == 0)
                                return;

                            // Items are rebuilt from scratch on each update, so the list matches
                            // the current animation type.
                            optionList.RemoveAll();

                            int dirCount = HslActionUtil.GetDirectionsCount(directions);

                            // dirIndex starts at 0, so if the stored direction is not among the
                            // supported ones, the first entry is selected.
                            int dirIndex = 0;
                            for (int i = 0; i < dirCount; i++)
                            {
                                // Entries are added in the order GetDirectionInDirectionsByIndex
                                // returns them, so the loop index i is also the entry's position
                                // in the list.
                                HslAnimationDef.HslDirection direction = (HslAnimationDef.HslDirection)HslActionUtil.GetDirectionInDirectionsByIndex(directions, i);
                                if (animationDir == direction)
                                {
                                    dirIndex = i;
                                }
                                // The label resource depends on both the direction and bOut.
                                string dirName = HslApp.StringManager.GetString(HslAnimationUtil.GetDirectionResourceString(direction, bOut), false);
                                Data item = null;

                                // Two types get split icons chosen here. For each, OutToIn gets
                                // the inward image and any other direction the outward one.
                                // eAnimationSqu_Out24 uses the vertical pair and
                                // eAnimationSqu_Out25 the horizontal pair.
                                if (animationType == (int)AnimationSquParam.eAnimationSqu_Out24)
                                {
                                    string dirString = "";
                                    if (direction == HslAnimationDef.HslDirection.eAnimationDirection_OutToIn)
                                    {
                                        dirString = "transition_setting_split_vertical_inward.png";
                                    }
                                    else
                                    {
                                        dirString = "transition_setting_split_vertical_outward.png";
                                    }
                                    item = new Data(dirName, HslApp.ImageManager.GetImage(dirString), null);
                                }
                                else if (animationType == (int)AnimationSquParam.eAnimationSqu_Out25)
                                {
                                    string dirString = "";
                                    if (direction == HslAnimationDef.HslDirection.eAnimationDirection_OutToIn)
                                    {
                                        dirString = "transition_setting_split_horizontal_inward.png";
                                    }
                                    else
                                    {
                                        dirString = "transition_setting_split_horizontal_outward.png";
                                    }
                                    item = new Data(dirName, HslApp.ImageManager.GetImage(dirString), null);
                                }
                                else
                                {
                                    // All other types take the icon from
                                    // GetDirectionResourceImage, which also receives bOut.
                                    item = new Data(dirName, HslAnimationUtil.GetDirectionResourceImage(direction, bOut), null);
                                }
                                optionList.AddItem(item);
                            }
                            // Selection is set after all items are added, so the index points into
                            // the populated list.
                            optionList.SelectedIndex = dirIndex;
                        }break;
                    // 旋转方向
                    case (int)ActionAnimationType.enum_ActionAnimation_RotateDir:
                        {
                            // Two fixed entries are added in order: clockwise at index 0 and
                            // counterclockwise at index 1.
                            optionList.RemoveAll();
                            Data item = null;
                            int dirIndex = 0;
                            item = new Data(HslApp.StringManager.GetString("IDS_Animation_Propertie_ClockWise", false), HslApp.ImageManager.GetImage("animation_setting_direction_clockwise.png"), null);//"顺时针"
                            optionList.AddItem(item);
                            item = new Data(HslApp.StringManager.GetString("IDS_Animation_Propertie_CounterClockWise", false), HslApp.ImageManager.GetImage("animation_setting_direction_counterclockwise.png"), null);//"逆时针"
                            optionList.AddItem(item);
                            // The sign of item 28692 chooses the entry. Zero or a positive value
                            // selects 0 (clockwise), and a negative value selects 1; for example,
                            // -90 gives 1. If the item is missing, index 0 stays selected.
                            if (animationadditionset.ItemExist(28692))
                            {
                                int rotatedir = animationadditionset.GetInt(28692);
                                if (rotatedir >= 0)
                                {
                                    dirIndex = 0;
                                }
                                else
                                {
                                    dirIndex = 1;
                                }
                            }
                            optionList.SelectedIndex = dirIndex;
                        } break;
                    default:
                        break;
                }
            }
            // Action kinds other than the two cases skip the switch without touching the list, and
            // the outer set is disposed here.
            animationset.Dispose();
        }
    }
}

/*
 * Refreshes the animation pane's widgets from the animation of the shape selected in the current
 * frame. Most updaters create an empty HncParameterSet, let the frame fill it through
 * GetSelectShapeAnimationProperty, and read the category, subtype and content items from it. The
 * results either make a Linear option row visible or set a List's SelectedIndex. Each Linear
 * updater first resets its row to Dontcare and re-measures the popup through
 * AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure, so the row turns Visible only when the
 * current subtype qualifies. Other updaters map the trigger, duration and delay to a combo or
 * spin, rebuild the trigger list from the page's shapes, and switch the close/open path caption;
 * the classes that declare no members take all their behaviour from HslUpdater.
 */
using System.Collections.Generic;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using Hsl.Util;
using HslAppModule;
using Hsl.Define;
using static Hsl.Define.HslDef;
using HncParameterSetModule;
using Hsl.Updater.Animation;

namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Shows its Linear option row only when the selected animation's category is 3 and its subtype
    /// is one of the values listed in the switch below; in every other case the row stays Dontcare.
    /// </summary>
    internal class AnimationOptionShapesLinearUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            Linear linear = widget as Linear;
            if (linear == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            // The reset comes before every later early return, so a row made Visible by an earlier
            // update does not stay Visible when the new selection has no animation or a different
            // subtype.
            linear.Visibility = Visibility.Dontcare;
            AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure(linear);

            // The set is created empty with type NONE, and the frame writes the selected shape's
            // animation items into it; a returned count of 0 ends the update.
            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            if (paraSet == null)
            {
                return;
            }
            if (itemCount == 0)
            {
                paraSet.Dispose();
                return;
            }


            // The subtype item must exist before the category and subtype values are read from the
            // same set.
            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE))
            {
                paraSet.Dispose();
                return;
            }
            uint item = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CATEGORY);

            // Only category value 3 goes on; any other category leaves the row Dontcare.
            if ((int)item != 3)
            {
                paraSet.Dispose();
                return;
            }

            uint itemType = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE);

            // The content sub-set must exist and resolve to a non-null set; otherwise the row
            // stays Dontcare even for a listed subtype.
            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT))
            {
                paraSet.Dispose();
                return;
            }
            HncParameterSetModule.HncParameterSet itemContent = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT);
            if (itemContent == null)
            {
                paraSet.Dispose();
                return;
            }

            // Subtypes 13, 16 to 22, 24 and 25 make the row Visible; for example subtype 14 or 23
            // falls to default and leaves it Dontcare.
            switch ((int)itemType)
            {
                case 13:
                case 16:
                case 17:
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 24:
                case 25:
                    linear.Visibility = Visibility.Visible;
                    break;
                default:
                    break;
            }

            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Selects the list entry that matches the selected animation's subtype; unlike the Linear
    /// updater it applies no category filter.
    /// </summary>
    internal class AnimationOptionShapesListUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            List list = widget as List;
            if (list == null)
            {
                return;
            }
            // A list without an Id is left untouched.
            if (list.Id == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            if (paraSet == null)
            {
                return;
            }
            if (itemCount == 0)
            {
                paraSet.Dispose();
                return;
            }

            // Without a subtype item the list keeps whatever selection it already had.
            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE))
            {
                paraSet.Dispose();
                return;
            }
            uint shaptType = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE);

            if (paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_TYPE))
            {
                uint item = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_TYPE);
            }
            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT))
            {
                paraSet.Dispose();
                return;
            }
            HncParameterSetModule.HncParameterSet itemContent = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT);
            if (itemContent == null)
            {
                paraSet.Dispose();
                return;
            }

            // HslAnimationUtil.GetPathTypeSelectIndex turns the subtype into a list position; this
            // line is reached only when the subtype and content items are both present.
            list.SelectedIndex = HslAnimationUtil.GetPathTypeSelectIndex((int)shaptType);
            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Uses the same category 3, subtype and content gate as AnimationOptionShapesLinearUpdater,
    /// but shows the repeat row only for the three path shapes tested below.
    /// </summary>
    internal class AnimationOptionRepeatLinearUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            Linear linear = widget as Linear;
            if (linear == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            linear.Visibility = Visibility.Dontcare;
            AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure(linear);

            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            if (paraSet == null)
            {
                return;
            }
            if (itemCount == 0)
            {
                paraSet.Dispose();
                return;
            }


            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE))
            {
                paraSet.Dispose();
                return;
            }
            uint item = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CATEGORY);

            if ((int)item != 3)
            {
                paraSet.Dispose();
                return;
            }

            uint itemType = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE);

            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT))
            {
                paraSet.Dispose();
                return;
            }
            HncParameterSetModule.HncParameterSet itemContent = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT);
            if (itemContent == null)
            {
                paraSet.Dispose();
                return;
            }


            // Only PATH_PENTAGON, PATH_PENTAGON_REVERSED and PATH_HEPTAGON make the row Visible;
            // every other subtype leaves it Dontcare.
            if ((int)itemType == (int)AnimationType.PATH_PENTAGON ||
                (int)itemType == (int)AnimationType.PATH_PENTAGON_REVERSED ||
                (int)itemType == (int)AnimationType.PATH_HEPTAGON)
            {
                linear.Visibility = Visibility.Visible;
            }
            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Selects the repeat list entry by the same subtype-to-index mapping as
    /// AnimationOptionShapesListUpdater.
    /// </summary>
    internal class AnimationOptionRepeatListUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            List list = widget as List;
            if (list == null)
            {
                return;
            }
            if (list.Id == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            if (paraSet == null)
            {
                return;
            }
            if (itemCount == 0)
            {
                paraSet.Dispose();
                return;
            }

            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE))
            {
                paraSet.Dispose();
                return;
            }
            uint shaptType = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE);

            if (paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_TYPE))
            {
                uint item = paraSet.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_TYPE);
            }
            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT))
            {
                paraSet.Dispose();
                return;
            }
            HncParameterSetModule.HncParameterSet itemContent = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT);
            if (itemContent == null)
            {
                paraSet.Dispose();
                return;
            }

            // The index comes from the top-level subtype item through HslAnimationUtil; if an item
            // is missing, the earlier returns leave the previous selection in place.
            list.SelectedIndex = HslAnimationUtil.GetPathTypeSelectIndex((int)shaptType);
            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Shows the rotation row only when the content sub-set carries subtype ROTATION_BY_ANGLE; this
    /// class reads the subtype inside the content set, not at the top level, and does no category
    /// check.
    /// </summary>
    internal class AnimationOptionRotationLinearUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            Linear linear = widget as Linear;
            if (linear == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            linear.Visibility = Visibility.Dontcare;
            AnimationOptionDirectionLinearUpdater.UpdatePopupMeasure(linear);

            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            if (paraSet == null)
            {
                return;
            }
            if (itemCount == 0)
            {
                paraSet.Dispose();
                return;
            }

            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT))
            {
                paraSet.Dispose();
                return;
            }
            HncParameterSetModule.HncParameterSet itemContent = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT);
            if (itemContent == null)
            {
                paraSet.Dispose();
                return;
            }

            // If the content set has no subtype item, the row stays Dontcare.
            if (itemContent.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE))
            {
                uint itemType = itemContent.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE);
                switch ((int)itemType)
                {
                    case (int)AnimationType.ROTATION_BY_ANGLE:
                        linear.Visibility = Visibility.Visible;
                        break;
                    default:
                        break;
                }
            }
            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Selects the rotation-angle entry from the offset stored in the content sub-set of a
    /// ROTATION_BY_ANGLE animation.
    /// </summary>
    internal class AnimationOptionRotationListUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            List list = widget as List;
            if (list == null)
            {
                return;
            }
            if (list.Id == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            if (paraSet == null)
            {
                return;
            }
            if (itemCount == 0)
            {
                paraSet.Dispose();
                return;
            }

            if (!paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT))
            {
                paraSet.Dispose();
                return;
            }
            HncParameterSetModule.HncParameterSet itemContent = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_CONTENT);
            if (itemContent == null)
            {
                paraSet.Dispose();
                return;
            }

            if (itemContent.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE))
            {
                uint itemType = itemContent.GetUInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_SUBTYPE);
                // Stays -1 when the subtype is not ROTATION_BY_ANGLE, when the offset item is
                // missing, or when the angle is not one of the four listed.
                int index = -1;
                switch ((int)itemType)
                {
                    case (int)AnimationType.ROTATION_BY_ANGLE:
                        {
                            if (itemContent.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_OFFSET))
                            {
                                int offSet = itemContent.GetInt((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_OFFSET);
                                // The sign is dropped so both directions map to the same entry: an
                                // offset of -180 becomes 180 and selects index 1.
                                if (offSet < 0)
                                {
                                    offSet *= -1;
                                }
                                // Angles 90, 180, 360 and 720 map to indexes 0 to 3; for example
                                // an offset of 45 matches no case and leaves index at -1.
                                switch (offSet) {
                                    case 90:
                                        index = 0;
                                        break;
                                    case 180:
                                        index = 1;
                                        break;
                                    case 360:
                                        index = 2;
                                        break;
                                    case 720:
                                        index = 3;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }

                // This is assigned whenever the content set has a subtype, so a -1 replaces any
                // earlier selection.
                list.SelectedIndex = index;
            }
            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Declares no members, so every update and enable check comes from HslUpdater; the same holds
    /// for the seven other EtcDlg updaters that follow.
    /// </summary>
    internal class AnimationChangeAppearEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationChangeEmphasisEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationChangeFinishEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationChangeMovepathEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationAppearEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationEmphasisEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationFinishEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationMovepathEtcDlgUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Maps the selected animation's start trigger to a combo position: Click selects 0,
    /// WithPrevious 1, WithAfterPrevious 2, and any other value selects -1.
    /// </summary>
    internal class AnimationStartByStrComboUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            Combo combo = widget as Combo;
            if (combo == null)
                return;

            int index = -1;
            int beginTrigger = frame.GetSelectShapeAnimationStartBy();
            switch (beginTrigger)
            {
                case (int)AnimationTriggerType.Click:
                    index = 0;
                    break;
                case (int)AnimationTriggerType.WithPrevious:
                    index = 1;
                    break;
                case (int)AnimationTriggerType.WithAfterPrevious:
                    index = 2;
                    break;
                default:
                    break;
            }
            combo.SelectedIndex = index;
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Shows the selected animation's duration divided by 1000 in a spin, clamped to a fixed range;
    /// the spin is enabled only when the frame supports animation speed.
    /// </summary>
    internal class AnimationSpeedStrSpinUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Spin spin = widget as Spin;
            if (spin == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            int duration = frame.GetSelectShapeAnimationDuration();
            // A duration of -1 puts the spin in its don't-care state and leaves its Value
            // unchanged.
            if (duration == -1)
            {
                spin.IsDontCare = true;
                return;
            }

            // The integer duration is divided by 1000, for example 2500 gives 2.5.
            double speed = duration / 1000.0f;

            // The shown value is kept within 0.01 to 59.0: a duration of 5 gives 0.005, which
            // becomes 0.01, and a duration of 75000 gives 75, which becomes 59.0.
            if (speed < 0.01)
            {
                speed = 0.01;
            }
            else if (speed > 59.0)
            {
                speed = 59.0;
            }
            spin.IsDontCare = false;
            spin.Value = speed;
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }

        /// <summary>
        /// Both the base check and frame.IsAnimationSpeedSupport must pass; without a current frame
        /// the spin is disabled.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            return frame.IsAnimationSpeedSupport();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Shows the selected animation's delay divided by 1000 in a spin, for example 1500 gives 1.5;
    /// unlike the speed spin there is no clamping.
    /// </summary>
    internal class AnimationDelayStrSpinUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Spin spin = widget as Spin;
            if (spin == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            int delay = frame.GetSelectShapeAnimationDelay();
            // A delay of -1 sets the don't-care state and keeps the current Value.
            if (delay == -1)
            {
                spin.IsDontCare = true;
                return;
            }

            double value = delay / 1000.0f;
            spin.IsDontCare = false;
            spin.Value = value;
        }

        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
}


namespace Hsl.Updater.Animation
{
    internal class AnimationWorkspaceCallUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Enables the trigger button only when the base check passes and the frame reports the action
    /// with id ModifyTriggerActionId as enabled.
    /// </summary>
    internal class AnimationTriggerButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Action id passed to frame.IsEnabledAction in OnIsEnabled.
        /// </summary>
        private const int ModifyTriggerActionId = 34378;

        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            return frame.IsEnabledAction(ModifyTriggerActionId, true);

        }
        /// <summary>
        /// Returns the fixed name this updater gives the base class as its DRM command name.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "AnimationTriggerButton";
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Rebuilds the trigger list from the names of the current page's shapes, then selects the
    /// shape the selected animation uses as its trigger, or nothing.
    /// </summary>
    internal class AnimationTriggerListUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            List list = widget as List;
            if (list == null)
            {
                return;
            }


            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // The list is cleared on every update and filled in page-shape order; a shape whose
            // name lookup returns false adds no entry.
            list.RemoveAll();
            int pageShapeCount = frame.GetPageShapeCount();
            for (int i = 0; i < pageShapeCount; i++)
            {
                string name = "";
                if (frame.GetPageShapeNameAt(i, ref name))
                {
                    list.AddItem(new Data(name, (Hnc.Controls.Image)null, null));
                }
            }

            HncParameterSetModule.HncParameterSet paraSet = new HncParameterSetModule.HncParameterSet((int)HslParameterType.NONE);
            int itemCount = frame.GetSelectShapeAnimationProperty(paraSet);
            // The trigger is selected only when the frame returned items and the set has a
            // trigger-shape sub-set carrying a shape id; every other case reaches the -1 selection
            // below.
            if (itemCount != 0 && paraSet != null)
            {
                if (paraSet.ItemExist((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_TRIGGER_SHAPE))
                {
                    HncParameterSetModule.HncParameterSet triggerPara = paraSet.GetItemSet((int)AnimationPropertyItemType.ANIMATION_PROPERTY_ITEM_TRIGGER_SHAPE);
                    if (triggerPara.ItemExist((int)AnimationPropertyTriggerShapeItemType.ANIMATION_PROPERTY_TRIGGER_SHAPE_ID))
                    {
                        int shapeIndex = 0; //在页面形状中的索引
                        int shapeId = (int)triggerPara.GetUInt((int)AnimationPropertyTriggerShapeItemType.ANIMATION_PROPERTY_TRIGGER_SHAPE_ID);
                        // The frame turns the shape id into an index among the page's shapes, and
                        // that index is used directly as the list position, which relies on the
                        // list having been filled in the same order above.
                        frame.GetPageShapeIndexById(shapeId, ref shapeIndex);
                        list.SelectedIndex = shapeIndex;
                        paraSet.Dispose();
                        return;
                    }
                }
            }

            list.SelectedIndex = -1;
            paraSet.Dispose();
        }
    }
}


namespace Hsl.Updater.Animation
{
    /// <summary>
    /// Sets the path button's caption from frame.FrameProxy.IsClosePathAnimationAddOn:
    /// IDS_OpenPathSegment when it returns true and IDS_ClosePathSegment when it returns false.
    /// </summary>
    internal class CloseAnimationPathUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            // Without a frame proxy the closed-path state can't be queried, so the caption is left
            // as it is.
            if (frame.FrameProxy == null)
            {
                return;
            }

            if (widget == null)
            {
                return;
            }

            Button btn = widget as Button;
            if (btn == null)
            {
                return;
            }

            bool addClosedPath = frame.FrameProxy.IsClosePathAnimationAddOn();

            if (addClosedPath)
            {
                btn.Caption = HslApp.StringManager.GetString("IDS_OpenPathSegment", false);
            }
            else
            {
                btn.Caption = HslApp.StringManager.GetString("IDS_ClosePathSegment", false);
            }
        }
    }
}

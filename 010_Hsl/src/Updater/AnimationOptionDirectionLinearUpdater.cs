/*
 * Shows the direction options Linear widget only when the selected shape's animation has the
 * Direction or Behind basic type. OnUpdate collapses the widget first and flags the enclosing
 * popup border for remeasuring, then reads the selection into a parameter set. A missing frame,
 * state 0, a missing shape index, or a missing animate-color subset leaves the widget collapsed.
 */
using System.Windows;
using Hnc.Base.Type;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Frame;
using Hsl.Define;
using Hsl.Util;
using Hnc.Controls.Views;

namespace Hsl.Updater
{
    namespace Animation
    {
        class AnimationOptionDirectionLinearUpdater : HslUpdater
        {
            protected override void OnUpdate(Widget widget, int flag)
            {
                if (widget == null) return;
                Linear linear = widget as Linear;
                if (linear == null)
                    return;
                HslFrame pFrame = HslApp.Instance.Current;
                if (pFrame == null)
                {
                    return;
                }
                // Collapsing first means that every return after this point leaves the widget
                // hidden unless the final check makes it visible.
                linear.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                // The popup border is flagged for remeasuring before the final visibility is
                // decided.
                UpdatePopupMeasure(linear);

                HncParameterSetModule.HncParameterSet pAnimation = new HncParameterSetModule.HncParameterSet((uint)HslParameterSetID.RVA_stPP_LIST3DS_ANIMATIONLIST);
                int state = pFrame.GetSelectShapeAnimationProperty(pAnimation);

                if (pAnimation == null)
                {
                    return;
                }

                if (state == 0)
                {
                    pAnimation.Dispose();
                    return;
                }

                if (!pAnimation.ItemExist((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX))
                {
                    pAnimation.Dispose();
                    return;
                }
                int userMotionPath_Id = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX);

                if (!pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR))
                {
                    pAnimation.Dispose();
                    return;
                }
                HncParameterSetModule.HncParameterSet pColorParamSet = pAnimation.GetItemSet((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR);

                if (pColorParamSet == null)
                {
                    pAnimation.Dispose();
                    return;
                }

                if (pColorParamSet.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE))
                {
                    int basicVal = (int)pColorParamSet.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE);
                    // Direction and Behind are the only basic types that make the widget visible;
                    // an absent basic type keeps it collapsed.
                    if (basicVal == (int)HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Direction 
                        || basicVal == (int)HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Behind)
                    {
                        linear.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                    }
                }
                pAnimation.Dispose();
            }
            /// <summary>
            /// Walks up from the widget's native element to the nearest PopupBorder and sets
            /// IsClearedForMeasure on it. Nothing happens when no such ancestor exists. The method
            /// is static, so other updaters can call it without an instance.
            /// </summary>
            public static void UpdatePopupMeasure(Widget widget)
            {
                PopupBorder pb = Hnc.Controls.Util.FindParent<PopupBorder>((DependencyObject)widget.GetNativeImpl());
                if (pb != null)
                    pb.IsClearedForMeasure = true;
            }
        }
    }
}

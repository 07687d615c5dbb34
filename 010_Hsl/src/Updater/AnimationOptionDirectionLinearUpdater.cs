using System.Windows;
using Talretec.Base.Type;
using Talretec.Controls;
using Talretec.Controls.Manager;
using Talretec.Controls.Native;
using Talretec.Controls.Panels;
using Talretec.Controls.Widgets;
using Talretec.Frame;
using Talretec.Core.Packaging;
using Talretec.Foundation.Multimedia;
using Hsl.Core;
using Hsl.Define;
using Hsl.Util;
using Talretec.Controls.Providers;
using Talretec.Controls.Views;
using Talretec.Base.Variant;

namespace Hsl.Updater
{
    namespace Animation
    {
        /// <summary>
        /// Shows the direction options panel only for direction or behind option types. The panel
        /// is collapsed first, so any early return leaves it hidden.
        /// </summary>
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
                linear.Visibility = Talretec.Controls.AttrType.Visibility.Collapsed;
                // The visibility change can resize the panel, so the enclosing popup is marked to
                // measure again.
                UpdatePopupMeasure(linear);

                TalretecParameterSetModule.TalretecParameterSet pAnimation = new TalretecParameterSetModule.TalretecParameterSet((uint)HslParameterSetID.RVA_stPP_LIST3DS_ANIMATIONLIST);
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
                int userMotionPath_Id = pAnimation.GetUInt((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX);

                if (!pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR))
                {
                    pAnimation.Dispose();
                    return;
                }
                TalretecParameterSetModule.TalretecParameterSet pColorParamSet = pAnimation.GetItemSet((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR);

                if (pColorParamSet == null)
                {
                    pAnimation.Dispose();
                    return;
                }

                if (pColorParamSet.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE))
                {
                    int basicVal = pColorParamSet.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE);
                    if (basicVal == (int)HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Direction 
                        || basicVal == (int)HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Behind)
                    {
                        linear.Visibility = Talretec.Controls.AttrType.Visibility.Visible;
                    }
                }
                pAnimation.Dispose();
            }
            /// <summary>
            /// Finds the PopupBorder that hosts the widget and flags it to measure again. Nothing
            /// happens when the widget is not inside a popup.
            /// </summary>
            public static void UpdatePopupMeasure(Widget widget)
            {
                PopupBorder pb = Talretec.Controls.Util.FindParent<PopupBorder>((DependencyObject)widget.GetNativeImpl());
                if (pb != null)
                    pb.IsClearedForMeasure = true;
            }
        }
    }
}

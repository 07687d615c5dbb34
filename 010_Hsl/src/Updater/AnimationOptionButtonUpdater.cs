/*
 * Sets the image on the animation option button according to the option kind of the selected
 * shape's animation. OnUpdate reads the selection into an animation-list parameter set and its
 * animate-color subset. From these it picks a fixed local image, an entry from a named frame data
 * source, or a direction image from HslAnimationUtil. When the button is disabled or the selection
 * lacks the needed items, it falls back to the default option image. Enabling requires the base
 * check, a current frame and permission for action 34372.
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

namespace Hsl.Updater
{
    namespace Animation
    {
        class AnimationOptionButtonUpdater : HslUpdater
        {
            /// <summary>
            /// Returns true on every call. OnUpdate handles a disabled button itself by showing the
            /// default image.
            /// </summary>
            protected override bool IsDisableUpdate()
            {
                return true;
            }
            /// <summary>
            /// Chooses the option button image from the selected animation. When the colour subset
            /// is present, the chosen branch may leave the existing image in place. When state is 0
            /// or an item is missing, the default option image is set.
            /// </summary>
            protected override void OnUpdate(Widget widget, int flag)
            {
                if (widget == null) return;
                Button button = widget as Button;
                if (button == null)
                    return;
                HslFrame pFrame = HslApp.Instance.Current;
                if (pFrame == null)
                {
                    return;
                }
                // The frame engine supplies the data source manager used to look up the font size,
                // percent, sequence and path image sources.
                Hnc.Frame.FrameEngine pFrameEngine = HslApp.Instance.FrameEngine;
                if (pFrameEngine == null)
                    return;
                // A disabled button shows the default option image and skips the parameter-set
                // query entirely.
                if (!button.IsEnabled)
                {
                    button.Image = HslApp.ImageManager.GetImage("lg_animationoption.png", ImageCategory.Local);
                    return;
                }

                HncParameterSetModule.HncParameterSet pAnimation = new HncParameterSetModule.HncParameterSet((uint)HslParameterSetID.RVA_stPP_LIST3DS_ANIMATIONLIST);
                // A returned state of 0 skips straight to the default image below.
                int state = pFrame.GetSelectShapeAnimationProperty(pAnimation);

                if (state != 0 && pAnimation != null)
                {
                    // Both a shape index and an animate-color subset are required. Without either,
                    // control drops to the default image at the end.
                    if (pAnimation.ItemExist((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX)
                        && pAnimation.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR))
                    {
                        int userMotionPath_Id = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_ANIMATIONITEM_SHAPEINDEX);
                        bool isReverseMotion = false;
                        // The reverse flag stays false when the item is absent; it is used only by
                        // the direction image lookup.
                        if (pAnimation.ItemExist((int)HslParameterID.HSLPRM_ANIMATION_ISREVERSEMOTION))
                        {
                            isReverseMotion = pAnimation.GetUInt((int)HslParameterID.HSLPRM_ANIMATION_ISREVERSEMOTION) != 0;
                        }
                        HncParameterSetModule.HncParameterSet pColorParamSet = pAnimation.GetItemSet((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR);
                        if (pColorParamSet != null)
                        {
                            // The script type selects the inward or outward split images and is
                            // also passed to the direction helper.
                            HslAnimationDef.HslDirection scriptType = (HslAnimationDef.HslDirection)pColorParamSet.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_SCRIPTTYPE);

                            // When the subset carries a basic animation type, the image follows
                            // that type. Otherwise the path or sequence branch in the else part is
                            // used.
                            if (pColorParamSet.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE))
                            {
                                int basicType = (int)pColorParamSet.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_BASICANIMATIONTYPE);
                                switch ((HslAnimationDef.HslAnimationOptionToolBarButton)basicType)
                                {
                                    case HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Direction:
                                        // Shape indexes 24 and 25 get dedicated split images. The
                                        // inward file is chosen when the script type is OutToIn,
                                        // and the outward file for any other value.
                                        if (userMotionPath_Id == 24)
                                        {
                                            string horizontalString = "";
                                            if (scriptType == HslAnimationDef.HslDirection.eAnimationDirection_OutToIn)
                                            {
                                                horizontalString = "transition_setting_split_vertical_inward.png";
                                            }
                                            else
                                            {
                                                horizontalString = "transition_setting_split_vertical_outward.png";
                                            }

                                            button.Image = HslApp.ImageManager.GetImage(horizontalString, ImageCategory.Local);

                                        }
                                        else if (userMotionPath_Id == 25)
                                        {
                                            string horizontalString = "";
                                            if (scriptType == HslAnimationDef.HslDirection.eAnimationDirection_OutToIn)
                                            {
                                                horizontalString = "transition_setting_split_horizontal_inward.png";
                                            }
                                            else
                                            {
                                                horizontalString = "transition_setting_split_horizontal_outward.png";
                                            }
                                            button.Image = HslApp.ImageManager.GetImage(horizontalString, ImageCategory.Local);
                                        }
                                        else
                                        {
                                            // Other direction animations take their image from the
                                            // helper, which receives the script type and the
                                            // reverse flag.
                                            button.Image = HslAnimationUtil.GetDirectionResourceImage(scriptType, isReverseMotion);
                                        }
                                        break;
                                    case HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Font:
                                        button.Image = HslApp.ImageManager.GetImage("animation_setting_font.png", ImageCategory.Local);
                                        break;
                                    case HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Size:
                                        {
                                            Hnc.Controls.DataSource dataSource = pFrameEngine.DataSourceManager.GetAt("IDD_AnimationOptionFontSize");
                                            // The helper's -1 result means no font size entry
                                            // applies, so the default option image is shown
                                            // instead.
                                            int selectDataSourceIndex = HslAnimationUtil.GetFontSizeSelectIndex(pColorParamSet);
                                            if (selectDataSourceIndex != -1)
                                            {
                                                button.Image = dataSource.GetAt(selectDataSourceIndex).Image;
                                            }
                                            else
                                            {
                                                button.Image = HslApp.ImageManager.GetImage("lg_animationoption.png", ImageCategory.Local);
                                            }
                                        }
                                        break;
                                    case HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Color:
                                    // Both colour types share one image.
                                    case (HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_RGBColor):
                                        button.Image = HslApp.ImageManager.GetImage("animation_setting_color.png", ImageCategory.Local);
                                        break;
                                    case HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Percent:
                                        {
                                            Hnc.Controls.DataSource dataSource = pFrameEngine.DataSourceManager.GetAt("IDD_AnimationOptionPercent");
                                            // Shows the entry of the percent data source at the
                                            // index computed by GetPropertySelectIndex from the
                                            // colour subset.
                                            button.Image = dataSource.GetAt(HslAnimationUtil.GetPropertySelectIndex(pColorParamSet)).Image;
                                        }
                                        break;
                                    case HslAnimationDef.HslAnimationOptionToolBarButton.eAnimationOptionType_Behind:
                                        // The Behind type shows the same default image as a
                                        // disabled button.
                                        button.Image = HslApp.ImageManager.GetImage("lg_animationoption.png", ImageCategory.Local);
                                        break;
                                    default:
                                        // Other types show a sequence image only when the PARAMS3
                                        // item exists and is nonzero; otherwise the button keeps
                                        // its previous image.
                                        if (pColorParamSet.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_PARAMS3))
                                        {
                                            int scaleHeight = (int)pColorParamSet.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_PARAMS3);
                                            if (scaleHeight != 0)
                                            {
                                                Hnc.Controls.DataSource dataSource = pFrameEngine.DataSourceManager.GetAt("IDD_AnimationOptionSequence");
                                                button.Image = dataSource.GetAt(HslAnimationUtil.GetSquenceSelectIndex(pColorParamSet)).Image;
                                            }
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Without a basic type, the animation class and a data source
                                // named after the shape index decide the image. A motion path with
                                // an existing source shows that path's entry. Otherwise a nonzero
                                // PARAMS3 shows a sequence entry, and in any other case the button
                                // keeps its previous image.
                                int animationClass = (int)pAnimation.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_PARAMS3);

                                Hnc.Controls.DataSource dataSource = null;
                                dataSource = pFrameEngine.DataSourceManager.GetAt(HslAnimationUtil.GetPathTypeImageString(userMotionPath_Id));

                                if (animationClass == (int)HslAnimationDef.HslTimeNodePresetClassType.eTimeNodePresetClassType_Path
                                    && dataSource != null)
                                {
                                    button.Image = dataSource.GetAt(HslAnimationUtil.GetPathTypeSelectIndex(userMotionPath_Id)).Image;
                                }
                                else if (pColorParamSet.ItemExist((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_PARAMS3))
                                {
                                    int scaleHeight = (int)pColorParamSet.GetUInt((int)HslParameterID.HSLPRM_TIMENODEINFO_SHAPELIST_ANIMATECOLOR_PARAMS3);
                                    if (scaleHeight != 0)
                                    {
                                        dataSource = pFrameEngine.DataSourceManager.GetAt("IDD_AnimationOptionSequence");
                                        button.Image = dataSource.GetAt(HslAnimationUtil.GetSquenceSelectIndex(pColorParamSet)).Image;
                                    }
                                }
                            }
                            // Every branch inside the colour-subset block returns here, so the
                            // default image below is not applied even when no branch set an image.
                            pAnimation.Dispose();
                            return;
                        }
                    }
                }
                // Reached when state is 0, when the shape index or colour item is missing, or when
                // the colour subset is null.
                button.Image = HslApp.ImageManager.GetImage("lg_animationoption.png", ImageCategory.Local);
                pAnimation.Dispose();
            }
            /// <summary>
            /// The button is enabled only when the base check passes and a current frame permits
            /// action 34372 with the second argument true.
            /// </summary>
            protected override bool OnIsEnabled()
            {
                if (!base.OnIsEnabled())
                    return false;

                HslFrame pFrame = HslApp.Instance.Current;
                if (pFrame == null)
                    return false;

                // 문서 보호 릴리즈 모드가 아니면 문서가 편집 불가능 한지 체크
                return pFrame.IsEnabledAction(34372, true);
            }

            /// <summary>
            /// The command name reported for DRM checks of this button.
            /// </summary>
            protected override string GetDRMCommandName()
            {
                return "AnimationOptionButton";
            }
        }
    }
}

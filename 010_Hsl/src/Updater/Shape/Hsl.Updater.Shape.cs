/*
 * Supplies the updaters that keep shape-formatting widgets (outline, fill, gradient, hatch, line,
 * arrow, shadow, effect and 3D controls) in step with the current frame. Most methods follow the
 * same path: they take HslApp.Instance.Current as an HslFrame, get its HslUIHelper, and query the
 * helper for the state of the selection. When the frame or helper is missing, they return a
 * neutral result such as false, -1 or 0, or they leave the widget unchanged. Grouped galleries
 * share one pattern: the helper returns a pair holding a group and an index, the widget id is
 * mapped to a group number, and the index is shown only in the list whose group matches. Many
 * classes only fix a parameter type or a pen/fill flag in their constructor and leave the work to
 * their base updaters.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using HncOfficeModule;
using Hsl.Define;
using Hsl.Updater.Insert;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// 去掉轮廓
    /// </summary>
    class OutlineEmptyUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Chooses where the brush set comes from. When true, the text brush set comes from the UI
        /// helper; when false, it comes from the frame's property cache. It stays false in this
        /// class, and derived classes can set it because it is protected.
        /// </summary>
        protected bool isTextTab = false;

        /// <summary>
        /// Reports the button as checked unless the brush set holds item 40962 with a non-zero
        /// value. A missing frame or helper gives unchecked, but a missing brush set gives checked.
        /// Example: item present with value 0 gives true, value 3 gives false, and an absent item
        /// gives true.
        /// </summary>
        protected override bool OnIsChecked()
        {
            HslFrame cur_frame = HslApp.Instance.Current as HslFrame;
            if (cur_frame == null)
                return false;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return false;

            HncParameterSet brushSet = null;

            if (isTextTab)
                brushSet = ui_helper.GetTextBrushSet(true);
            else
                brushSet = cur_frame.PropertyCache.GetBrushSet(true);

            if (brushSet == null)
                return true;

            // ItemExist is tested first so GetInt is only called on an item that is present.
            if (brushSet.ItemExist(40962) &&
                brushSet.GetInt(40962) != 0)
            {
                return false;
            }

            return true;
        }

    }

    /// <summary>
    /// 轮廓颜色列表
    /// </summary>
    class OutlineColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Passes the pen foreground color parameter to the base color picker updater.
        /// </summary>
        public OutlineColorListUpdater() : base(ParameterType.PenForegroundColor) { }
    }

    /// <summary>
    /// 填充颜色按钮
    /// </summary>
    class FillColorUpdater : HslColorButtonUpdater
    {
        /// <summary>
        /// Passes the frame's shape color property to the base color button updater.
        /// </summary>
        public FillColorUpdater() : base(HslDef.HslFrameProperty.HSL_PROPERTY_SHAPE_COLOR) { }
    }

    /// <summary>
    /// 清除填充
    /// </summary>
    class FillEmptyUpdater : HslCheckableUpdater
    {
    }

    /// <summary>
    /// 填充颜色列表
    /// </summary>
    class FillColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Passes the pattern fill foreground color parameter, the same one
        /// GradationStopColorPickerUpdater passes below.
        /// </summary>
        public FillColorListUpdater() : base(ParameterType.PatternFillFgColor) { }
    }

    /// <summary>
    /// 渐变列表可见性
    /// </summary>
    class FillGradationLinearUpdater : HslUpdater
    {
        /// <summary>
        /// Layout cases for the int that the UI helper's gradient group type returns. Their values
        /// 0 to 4 follow declaration order. None and SolidBrush have no branch of their own in
        /// OnUpdate, so they fall into the case that shows both lists.
        /// </summary>
        protected enum GroupType
        {
            None,
            EqualGradientStop,
            SolidBrush,
            BrightOnly,
            DarkOnly
        }

        /// <summary>
        /// Virtual so that a derived updater can supply the group type another way. Here a missing
        /// frame or helper gives None (0), which makes OnUpdate show both lists.
        /// </summary>
        protected virtual int GetGradientGroupType()
        {
            HslFrame cur_frame = HslApp.Instance.Current as HslFrame;
            if (cur_frame == null)
                return (int)GroupType.None;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return (int)GroupType.None;

            return ui_helper.GetGradientGroupType();
        }

        /// <summary>
        /// Shows the dark list, the bright list or both in a gradient panel according to the group
        /// type, and sets the separator captions. All four widgets must be found, or nothing
        /// changes. Each section's current visibility is read from its separator alone, and a
        /// separator and its list are always set together so they stay paired.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;

            Linear panel = widget as Linear;
            if (panel == null)
                return;

            int group_type = GetGradientGroupType();

            Separator dark_sep = panel.Find("IDC_DarkSeparator", true) as Separator;
            if (dark_sep == null)
                return;

            List dark_list = panel.Find("IDC_Dark", true) as List;
            if (dark_list == null)
                return;

            Separator bright_sep = panel.Find("IDC_BrightSeparator", true) as Separator;
            if (bright_sep == null)
                return;

            List bright_list = panel.Find("IDC_Bright", true) as List;
            if (bright_list == null)
                return;

            bool dark_visible = false;
            bool bright_visible = false;

            if (dark_sep.Visibility == Visibility.Visible)
                dark_visible = true;

            if (bright_sep.Visibility == Visibility.Visible)
                bright_visible = true;

            // One-list case that keeps the bright section. If both sections are visible, the
            // height is reset, dark is collapsed and bright is left alone. If only dark is
            // visible, dark is collapsed and bright is shown without a reset, because one section
            // stays visible.
            if (group_type == (int)GroupType.EqualGradientStop ||
                group_type == (int)GroupType.BrightOnly)
            {
                // The popup's height measure is reset only when the visible sections drop from two
                // to one; swapping one section for the other keeps the same count.
                if (dark_visible && bright_visible)
                {
                    PopupBorder border = Hnc.Controls.Util.FindParent<PopupBorder>(panel.GetNativeImpl());
                    if (border != null)
                        border.ResetHeightMeasure();
                }

                if (dark_visible)
                {
                    dark_sep.Visibility = Visibility.Collapsed;
                    dark_list.Visibility = Visibility.Collapsed;
                }

                if (!bright_visible)
                {
                    bright_sep.Visibility = Visibility.Visible;
                    bright_list.Visibility = Visibility.Visible;
                }

                // The single remaining section takes the generic gradation caption in place of its
                // own list caption.
                bright_sep.Caption = HslApp.StringManager.GetString("IDS_Gradation");
            }
            else if (group_type == (int)GroupType.DarkOnly)
            {
                // Mirrors the branch above but keeps the dark section, so the same two-to-one rule
                // decides the height reset.
                if (dark_visible && bright_visible)
                {
                    PopupBorder border = Hnc.Controls.Util.FindParent<PopupBorder>(panel.GetNativeImpl());
                    if (border != null)
                        border.ResetHeightMeasure();
                }

                if (!dark_visible)
                {
                    dark_sep.Visibility = Visibility.Visible;
                    dark_list.Visibility = Visibility.Visible;
                }

                if (bright_visible)
                {
                    bright_sep.Visibility = Visibility.Collapsed;
                    bright_list.Visibility = Visibility.Collapsed;
                }

                dark_sep.Caption = HslApp.StringManager.GetString("IDS_Gradation");
            }
            else
            {
                // In the show-both case the height is reset when exactly one section is visible,
                // because showing the other adds a section. When neither is visible, both are
                // shown without a reset.
                if ((dark_visible && !bright_visible) || (!dark_visible && bright_visible))
                {
                    PopupBorder border = Hnc.Controls.Util.FindParent<PopupBorder>(panel.GetNativeImpl());
                    if (border != null)
                        border.ResetHeightMeasure();
                }

                if (!dark_visible)
                {
                    dark_sep.Visibility = Visibility.Visible;
                    dark_list.Visibility = Visibility.Visible;
                }
                if (!bright_visible)
                {
                    bright_sep.Visibility = Visibility.Visible;
                    bright_list.Visibility = Visibility.Visible;
                }

                // Both captions are restored here because the one-list branches overwrite one of
                // them with the generic text.
                bright_sep.Caption = HslApp.StringManager.GetString("IDS_FillGradationBrightList");
                dark_sep.Caption = HslApp.StringManager.GetString("IDS_FillGradationDarkList");
            }
        }
    }

    /// <summary>
    /// Color picker that sits inside a color button and reports that button's color instead of a
    /// value read from the frame.
    /// </summary>
    class GradationStopColorPickerUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Set by OnSetColorButton and kept once found, so later calls skip the lookup.
        /// </summary>
        private ColorButton m_ColorButton = null;

        public GradationStopColorPickerUpdater() : base(HslAppModule.ParameterType.PatternFillFgColor) { }

        /// <summary>
        /// Takes the picker's grandparent as the owning button. If the grandparent is missing or is
        /// not a ColorButton, the field stays null and the next call tries again.
        /// </summary>
        protected override void OnSetColorButton(ColorPicker colorPicker)
        {
            if (m_ColorButton != null)
                return;

            if (colorPicker.Parent == null)
                return;

            if (colorPicker.Parent.Parent == null)
                return;

            m_ColorButton = colorPicker.Parent.Parent as ColorButton;
        }

        /// <summary>
        /// Returns null until a button has been found; after that it returns the button's current
        /// ColorInfo.
        /// </summary>
        protected override ColorInfo OnGetColorInfo()
        {
            if (m_ColorButton == null)
                return null;

            return m_ColorButton.ColorInfo;
        }
    }

    /// <summary>
    /// 插入图片
    /// </summary>
    class FillPictureDlgUpdater : HslUpdater
    {
    }

    /// <summary>
    /// 插入剪贴画
    /// </summary>
    class FillInsertClipartDlgUpdater : InsertClipartDlgUpdater
    {
    }

    /// <summary>
    /// 剪贴板图片按钮
    /// </summary>
    class InsertPictureClipboardUpdater : HslUpdater
    {
        /// <summary>
        /// Enabled only when the base updater allows it and the frame reports action 40969 enabled.
        /// The base check runs first, so a false result there skips the frame query.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return false;

            return cur_frame.IsEnabledAction(40969, true);
        }

    }

    /// <summary>
    /// 渐变方向列表
    /// </summary>
    class GradationDirectionListUpdater : FillGradationListUpdater
    {
        /// <summary>
        /// Every non-null id gets the same index: the key of the helper's gradient brush index for
        /// the fill linear angle. The pair's bool is ignored here, unlike in
        /// OutlineGradationListUpdater.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;

            HslFrame cur_frame = HslApp.Instance.Current as HslFrame;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return -1;

            return ui_helper.GetGradientBrushIndex(HslAppModule.ParameterType.PatternFillGradShapeLinearAngle).Key;
        }

        /// <summary>
        /// The item count is the helper's gradient brush count, or 0 when there is no frame or
        /// helper.
        /// </summary>
        protected override int OnGetItemCount(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current as HslFrame;
            if (cur_frame == null)
                return 0;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return 0;

            return ui_helper.GetGradientBrushCount();
        }
    }
    #region FillGradientType
    /// <summary>
    /// 填充渐变种类
    /// </summary>
    class FillGradientTypeUpdater : GradientTypeUpdater
    {
        /// <summary>
        /// Fill variant, pairing IsPen false with the fill gradient parameter. The sibling
        /// constructors follow the same rule for outline, text and marker targets: pen parameters
        /// get IsPen true and fill parameters get IsPen false.
        /// </summary>
        public FillGradientTypeUpdater()
        {
            IsPen = false;
            type = ParameterType.PatternFillGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 轮廓渐变种类
    /// </summary>
    class OutlineGradientTypeUpdater : GradientTypeUpdater
    {
        public OutlineGradientTypeUpdater()
        {
            IsPen = true;
            type = ParameterType.PenGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 字体渐变种类
    /// </summary>
    class TextGradientTypeUpdater : GradientTypeUpdater
    {
        public TextGradientTypeUpdater()
        {
            IsPen = false;
            type = ParameterType._TextPatternFillGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 字体轮廓渐变种类
    /// </summary>
    class TextOutlineGradientTypeUpdater : GradientTypeUpdater
    {
        public TextOutlineGradientTypeUpdater()
        {
            IsPen = true;
            type = ParameterType._TextPenGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 批注填充渐变种类
    /// </summary>
    class MarkerFillGradientTypeUpdater : GradientTypeUpdater
    {
        public MarkerFillGradientTypeUpdater()
        {
            IsPen = false;
            type = ParameterType.MarkerPatternFillGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 批注轮廓渐变种类
    /// </summary>
    class MarkerOutlineGradientTypeUpdater : GradientTypeUpdater
    {
        public MarkerOutlineGradientTypeUpdater()
        {
            IsPen = true;
            type = ParameterType.MarkerPenGradShapeLinearAngle;
        }
    }
    #endregion FillGradientType
    #region GradationListButton
    /// <summary>
    /// 渐变方向列表
    /// </summary>
    class GradationDirectionListButtonUpdater : GradationListButtonUpdater
    {
        /// <summary>
        /// Applies the same IsPen and parameter pairing as the gradient type updaters above, here
        /// to the gradation list buttons.
        /// </summary>
        public GradationDirectionListButtonUpdater()
        {
            IsPen = false;
            type = ParameterType.PatternFillGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 轮廓渐变方向列表
    /// </summary>
    class OutlineGradationListButtonUpdater : GradationListButtonUpdater
    {
        public OutlineGradationListButtonUpdater()
        {
            IsPen = true;
            type = ParameterType.PenGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 字体渐变方向列表
    /// </summary>
    class TextGradationListButtonUpdater : GradationListButtonUpdater
    {
        public TextGradationListButtonUpdater()
        {
            IsPen = false;
            type = ParameterType._TextPatternFillGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 字体轮廓渐变方向列表
    /// </summary>
    class TextOutlineGradationListButtonUpdater : GradationListButtonUpdater
    {
        public TextOutlineGradationListButtonUpdater()
        {
            IsPen = true;
            type = ParameterType._TextPenGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 批注渐变方向列表
    /// </summary>
    class MarkerGradationListButtonUpdater : GradationListButtonUpdater
    {
        public MarkerGradationListButtonUpdater()
        {
            IsPen = false;
            type = ParameterType.MarkerPatternFillGradShapeLinearAngle;
        }
    }
    /// <summary>
    /// 批注轮廓渐变方向列表
    /// </summary>
    class MarkerOutlineGradationListButtonUpdater : GradationListButtonUpdater
    {
        public MarkerOutlineGradationListButtonUpdater()
        {
            IsPen = true;
            type = ParameterType.MarkerPenGradShapeLinearAngle;
        }
    }
    #endregion GradationListButton
    /// <summary>
    /// 渐变方向列表
    /// </summary>
    class OutlineGradationListUpdater : FillGradationListUpdater
    {
        /// <summary>
        /// Splits outline gradient lists into two groups using the bool in the helper's pair: true
        /// maps to group 0 and false to group 1. The index goes only to the list whose base group
        /// index matches, and the other list gets -1. Example: a key of 5 with false gives group 1,
        /// so the list in group 1 selects 5 and the list in group 0 gets -1.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;

            HslFrame cur_frame = HslApp.Instance.Current as HslFrame;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return -1;

            KeyValuePair<int, bool> pair = ui_helper.GetGradientBrushIndex(HslAppModule.ParameterType.PenGradShapeLinearAngle);
            int group = pair.Value ? 0 : 1;
            int index = pair.Key;

            int group_index = OnGetGroupIndex(id);

            if (group == group_index)
                return index;

            return -1;
        }

    }

    class ArrowStyleButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Enablement depends only on the frame's action 45454; unlike
        /// InsertPictureClipboardUpdater, this method does not consult the base check.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return false;

            return cur_frame.IsEnabledAction(45454, true);
        }
    }

    /// <summary>
    /// 渐变对话框
    /// </summary>
    class FillGradationOptionDlgUpdater : HslUpdater
    {
    }

    /// <summary>
    /// 底纹对话框
    /// </summary>
    class FillTextureOptionDlgUpdater : HslUpdater
    {
    }

    /// <summary>
    /// The two hatch updaters differ only in the parameter they pass to the base picker: foreground
    /// here and background below.
    /// </summary>
    class HatchForegroundColorListUpdater : HslColorPickerUpdater
    {
        public HatchForegroundColorListUpdater() : base(HslAppModule.ParameterType.PatternFillHatchFgColor) { }
    }

    class HatchBackgroundColorListUpdater : HslColorPickerUpdater
    {
        public HatchBackgroundColorListUpdater() : base(HslAppModule.ParameterType.PatternFillHatchBkColor) { }
    }

    /// <summary>
    /// 线形对话框
    /// </summary>
    class FillHatchOptionDlgUpdater : HslUpdater
    {
    }

    class DashStyleListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// The selected dash style comes straight from the helper, and is -1 when the frame or
        /// helper is missing.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            return ui_helper.GetDashStyleIndex();
        }
    }

    /// <summary>
    /// 粗细列表
    /// </summary>
    class PenWidthStyleListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// The thickness selection comes straight from the helper's thickness index, with the same
        /// -1 fallback as the dash list.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            return ui_helper.GetThicknessIndex();
        }
    }

    class ArrowStyleListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// The arrow selection comes from the helper's arrow info index, with the same -1 fallback.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            return ui_helper.GetArrowInfoIndex();
        }
    }

    /// <summary>
    /// 轮廓对话框
    /// </summary>
    class OutlineOptionDlgUpdater : HslUpdater
    {
    }

    /// <summary>
    /// 箭头对话框
    /// </summary>
    class ArrowOptionDlgUpdater : HslUpdater
    {
    }

    class ShapeShadowListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// When true, the shadow pair is read from the helper's text shadow index instead of the
        /// shape shadow index; it is false in this class.
        /// </summary>
        protected bool isTextTab = false;

        /// <summary>
        /// Refreshes a shadow gallery in a fixed order: OnInit, then the selection, then the
        /// enabled state. Each of the three named gallery ids is tied to its own frame action, and
        /// any other id falls back to action 45458. Widgets that are not ISelectEditable, or a
        /// missing frame, leave the widget untouched.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is ISelectEditable))
                return;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return;

            OnInit(widget);

            ISelectEditable selectEditable = widget as ISelectEditable;

            selectEditable.SelectedIndex = OnGetSelectedIndex(selectEditable.Id);

            switch (widget.Id)
            {
                case "IDC_OuterShadow":
                    widget.IsEnabled = cur_frame.IsEnabledAction(45595, true);
                    break;
                case "IDC_InnerShadow":
                    widget.IsEnabled = cur_frame.IsEnabledAction(45596, true);
                    break;
                case "IDC_PerspectiveShadow":
                    widget.IsEnabled = cur_frame.IsEnabledAction(45597, true);
                    break;
                default:
                    widget.IsEnabled = cur_frame.IsEnabledAction(45458, true);
                    break;
            }
        }

        /// <summary>
        /// In the shadow pair, Value is the group and Key is the index, which is the reverse of the
        /// 3D material, light and rotation pairs. Outer maps to 0, inner to 1 and perspective to 2.
        /// An unknown id gets group -1 and receives an index only if the helper's group is also -1.
        /// Example: Key 3 with Value 1 makes IDC_InnerShadow select 3 and the other lists get -1.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            KeyValuePair<int, int> pair;
            if (isTextTab)
                pair = ui_helper.GetTextShadowIndex();
            else
                pair = ui_helper.GetShapeShadowIndex();

            int group = pair.Value;
            int index = pair.Key;

            int group_index = -1;
            if (id.Equals("IDC_OuterShadow"))
                group_index = 0;
            else if (id.Equals("IDC_InnerShadow"))
                group_index = 1;
            else if (id.Equals("IDC_PerspectiveShadow"))
                group_index = 2;

            if (group == group_index)
                return index;

            return -1;
        }
    }

    class ShapeEffectButtonUpdater : HslUpdater
    {
        /// <summary>
        /// The base check runs first; after it, enablement rests on the frame's action 33658.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return false;

            return cur_frame.IsEnabledAction(33658, true);
        }
    }


    class ShapeBevelButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Hides the button unless the 3D renderer is started and the helper reports 3D enabled.
        /// Both checks run on every call, so the button reappears once both hold again. A missing
        /// frame or helper leaves visibility as it was.
        /// </summary>
        protected override void OnVisible(Widget widget)
        {
            if (widget == null)
                return;

            Button button = widget as Button;
            if (button == null)
                return;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return;

            if (!HncOfficeModule.Render3DUtil.IsStarted() ||
                !ui_helper.IsEnableSp3D())
            {
                button.Visibility = Visibility.Collapsed;
                return;
            }
            else
                button.Visibility = Visibility.Visible;

        }

    }

    /// <summary>
    /// Inherits the 3D visibility rule from ShapeBevelButtonUpdater and changes only how enablement
    /// is decided.
    /// </summary>
    class ShapeRotation3DButtonUpdater : ShapeBevelButtonUpdater
    {
        /// <summary>
        /// Enablement rests only on the frame's action 45469; the base check is not consulted.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return false;

            return cur_frame.IsEnabledAction(45469, true);
        }

    }


    /// <summary>
    /// The index is looked up by this updater's ActionId, so one class serves several galleries.
    /// The four empty subclasses below reuse this lookup under their own names.
    /// </summary>
    class ShapeEffectUIListUpdater : HslSelectEditableUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;

            if (ui_helper == null)
                return -1;

            return ui_helper.GetShapeEffectUIIndex(ActionId);
        }

    }

    class ShapeReflectionListUpdater : ShapeEffectUIListUpdater
    {
    }

    class ShapeSoftEdgeListUpdater : ShapeEffectUIListUpdater
    {
    }

    class ShapeBevelTopListUpdater : ShapeEffectUIListUpdater
    {
    }

    class ShapeBevelBottomListUpdater : ShapeEffectUIListUpdater
    {
    }

    class ShapeEffect3DMaterialListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// In the material pair, Key is the group and Value is the index. Standard maps to 0,
        /// special effect to 1 and translucent to 2. Example: a pair of 2 and 4 makes
        /// IDC_Translucent select 4.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            KeyValuePair<int, int> pair = ui_helper.GetShape3DMaterialIndex();

            int group = pair.Key;
            int index = pair.Value;

            int group_index = -1;
            if (id.Equals("IDC_Standard"))
                group_index = 0;
            else if (id.Equals("IDC_SpecialEffect"))
                group_index = 1;
            else if (id.Equals("IDC_Translucent"))
                group_index = 2;

            if (group == group_index)
                return index;

            return -1;
        }

    }

    class ShapeEffect3DLightListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Light uses four groups: neutral 0, warm 1, cool 2 and special effect 3.
        /// IDC_SpecialEffect maps to 3 here but to 1 in the material updater, so a group number
        /// depends on the updater as well as the id.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            KeyValuePair<int, int> pair = ui_helper.GetShape3DLightIndex();

            int group = pair.Key;
            int index = pair.Value;

            int group_index = -1;
            if (id.Equals("IDC_Neutral"))
                group_index = 0;
            else if (id.Equals("IDC_Warm"))
                group_index = 1;
            else if (id.Equals("IDC_Cool"))
                group_index = 2;
            else if (id.Equals("IDC_SpecialEffect"))
                group_index = 3;

            if (group == group_index)
                return index;

            return -1;
        }

    }

    class ShapeRotation3DListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Rotation follows the same Key-as-group layout as material and light: parallel maps to 0,
        /// perspective to 1 and oblique to 2.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
                return -1;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            KeyValuePair<int, int> pair = ui_helper.GetShape3DRoationIndex();

            int group = pair.Key;
            int index = pair.Value;

            int group_index = -1;
            if (id.Equals("IDC_Parallel"))
                group_index = 0;
            else if (id.Equals("IDC_Perspective"))
                group_index = 1;
            else if (id.Equals("IDC_Oblique"))
                group_index = 2;

            if (group == group_index)
                return index;

            return -1;
        }

    }

    /// <summary>
    /// 填充叠加
    /// </summary>
    class ShapeFillOverlayLinearUpdater : HslUpdater
    {
        /// <summary>
        /// Shows the user overlay section only when the helper reports at least one overlay in
        /// group 1, and hides it otherwise. The current state is read from the separator, and
        /// visibility is written only when it has to change, always to the separator and list
        /// together. A missing separator or list leaves the panel unchanged.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;

            HslFrame cur_frame = HslApp.Instance.Current as HslFrame;
            if (cur_frame == null)
                return;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return;

            Linear panel = widget as Linear;
            if (panel == null)
                return;

            bool userFillOverlayExist = false;

            Separator separator = panel.Find("IDC_UserSeparator", true) as Separator;
            List user_list = panel.Find("IDC_User", true) as List;

            if (user_list == null || separator == null)
                return;

            if (separator.Visibility == Visibility.Visible)
                userFillOverlayExist = true;

            if (ui_helper.GetFillOverlayCount(1) <= 0)
            {
                if (userFillOverlayExist)
                {
                    separator.Visibility = Visibility.Collapsed;
                    user_list.Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                if (!userFillOverlayExist)
                {
                    separator.Visibility = Visibility.Visible;
                    user_list.Visibility = Visibility.Visible;
                }
            }
        }
    }

    /// <summary>
    /// 填充叠加
    /// </summary>
    class ShapeFillOverlayListUpdater : HslListOwnerDrawUpdater
    {
        /// <summary>
        /// Fixes the drawn item thumbnails at 43 by 43.
        /// </summary>
        public ShapeFillOverlayListUpdater()
        {
            ImageWidth = 43;
            ImageHeight = 43;
        }

        /// <summary>
        /// Each list starts with no selection.
        /// </summary>
        protected override void OnInitList(List list)
        {
            if (list == null)
                return;

            list.SelectedIndex = -1;
        }

        /// <summary>
        /// The sample list returns the helper's group 0 count and the user list returns its group 1
        /// count. Any other id, a null id, or a missing frame or helper gives -1.
        /// </summary>
        protected override int OnGetItemCount(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            if (id == null)
                return -1;

            switch (id)
            {
                case "IDC_Sample":
                    return ui_helper.GetFillOverlayCount(0);
                case "IDC_User":
                    return ui_helper.GetFillOverlayCount(1);
            }

            return -1;
        }

        /// <summary>
        /// Uses the same id-to-group mapping as OnGetItemCount: sample is 0 and user is 1.
        /// </summary>
        protected override int OnGetGroupIndex(string id)
        {
            if (id == null)
                return -1;

            switch (id)
            {
                case "IDC_Sample":
                    return 0;
                case "IDC_User":
                    return 1;
            }

            return -1;
        }

        /// <summary>
        /// The selection comes from the helper's effect UI index for ActionId and is not split by
        /// group.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return -1;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return -1;

            return ui_helper.GetShapeEffectUIIndex(ActionId);
        }

        /// <summary>
        /// Clears a list whenever its item count differs from the count OnGetItemCount now reports.
        /// For example, a user list holding 3 items is emptied once the helper reports 4.
        /// </summary>
        protected override void OnCheckItemCount(List list)
        {
            if (list.ItemsCount != OnGetItemCount(list.Id))
                list.RemoveAll();
        }

        /// <summary>
        /// The caption is the group's label followed by a one-based number: group 0 with item 2
        /// gives the sample label followed by 3. Any non-zero group uses the user label.
        /// </summary>
        protected override string OnGetDrawItemCaption(int groupIndex, int itemIndex)
        {
            if (groupIndex == 0)
                return string.Format("{0}{1}",
                    HslApp.StringManager.GetString("IDS_FillOverlaySample"), itemIndex + 1);
            else
                return string.Format("{0}{1}",
                    HslApp.StringManager.GetString("IDS_FillOverlayUser"), itemIndex + 1);
        }
    }

    class ShapeShadowZoneHeaderUpdater : HslUpdater
    {
        /// <summary>
        /// When true, the header reads the text shadow pair instead of the shape shadow pair; it is
        /// false in this class.
        /// </summary>
        protected bool isTextTab = false;

        /// <summary>
        /// Checks at most one of five effect buttons in a shadow header panel. All five are
        /// unchecked first, and then a button is checked only when the group is 0 and the index is
        /// 0 to 4. Example: Key 2 with Value 0 checks IDC_Effect3, while Key 2 with Value 1, or Key
        /// 7 with Value 0, leaves all five unchecked.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Panel))
                return;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return;

            KeyValuePair<int, int> pair;
            if (isTextTab)
                pair = ui_helper.GetTextShadowIndex();
            else
                pair = ui_helper.GetShapeShadowIndex();

            // Uses the same layout as ShapeShadowListUpdater, with Value as the group and Key as
            // the index.
            int group = pair.Value;
            int index = pair.Key;

            string[] ids = new string[]{"IDC_Effect1","IDC_Effect2","IDC_Effect3",
                "IDC_Effect4","IDC_Effect5"};

            // Unchecking comes first so that a previous check does not remain when the new state
            // matches no button.
            foreach (string id in ids)
                ((ICheckable)widget.Find(id, true)).IsChecked = false;

            if (group == 0)
            {
                int match = -1;

                switch (index)
                {
                    case 0:
                        match = 0;
                        break;
                    case 1:
                        match = 1;
                        break;
                    case 2:
                        match = 2;
                        break;
                    case 3:
                        match = 3;
                        break;
                    case 4:
                        match = 4;
                        break;
                }

                // Keeps the lookup to one of the five listed ids.
                if (match >= 0 && match < ids.Length)
                    ((ICheckable)widget.Find(ids[match], true)).IsChecked = true;
            }
        }
    }

    class ShapeReflectionZoneHeaderUpdater : HslUpdater
    {
        protected bool isTextTab = false;

        /// <summary>
        /// Uses the same five-button header logic for reflection, but the index comes from the
        /// effect UI index for ActionId (text or shape, chosen by isTextTab) and is not filtered by
        /// group. Example: index 0 checks IDC_Effect1, and -1 leaves all five unchecked.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Panel))
                return;

            HslFrame cur_frame = HslApp.Instance.Current;
            if (cur_frame == null)
                return;

            HslUIHelper ui_helper = cur_frame.GetUIHelper() as HslUIHelper;
            if (ui_helper == null)
                return;

            int index;
            if (isTextTab)
                index = ui_helper.GetTextEffectUIIndex(ActionId);
            else
                index = ui_helper.GetShapeEffectUIIndex(ActionId);

            string[] ids = new string[]{"IDC_Effect1","IDC_Effect2","IDC_Effect3",
                "IDC_Effect4","IDC_Effect5"};

            foreach (string id in ids)
                ((ICheckable)widget.Find(id, true)).IsChecked = false;

            int match = -1;

            switch (index)
            {
                case 0:
                    match = 0;
                    break;
                case 1:
                    match = 1;
                    break;
                case 2:
                    match = 2;
                    break;
                case 3:
                    match = 3;
                    break;
                case 4:
                    match = 4;
                    break;
            }

            if (match >= 0 && match < ids.Length)
                ((ICheckable)widget.Find(ids[match], true)).IsChecked = true;
        }
    }
}

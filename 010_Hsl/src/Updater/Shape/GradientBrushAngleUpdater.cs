/*
 * Updates the gradient angle spin of a brush and the line style panel of shape and text outlines.
 * GradientBrushAngleUpdater gets a brush set from the overridable GetParameterSet, opens its
 * nested gradient set, and shows an angle for gradient type 0 alone.
 * OutlineGradientBrushAngleUpdater replaces that source with a brush set taken from the UI helper
 * or the property cache, depending on isTextTab. LineStyleUpdater first decides from the brush
 * type whether the line style rows appear at all. It then copies dash, width, cap, join, compound
 * and arrowhead items from the pen or text border set into combos and list buttons.
 */
using System.Collections.Generic;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using LanneliaDefine = Hsl.Define.HslDef.HslFrameProperty;
using HslAppModule;
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Shape
{
    //渐变角度
    class GradientBrushAngleUpdater : BrushUpdater
    {
        /// <summary>
        /// Expects the widget itself to be the angle Spin. It returns without change when there is
        /// no brush set, no gradient item, or the widget is not a Spin.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;
            // GetParameterSet is the inherited one unless a subclass overrides it, as
            // OutlineGradientBrushAngleUpdater does below.
            HncParameterSet ps = GetParameterSet();
            if (ps == null)
                return;
            if (!ps.ItemExist((int)HncColorStyle.CS_VSItem.CS_VSITEM_GradientSet))
            {
                ps = null;
                return;
            }

            // The nested gradient set is disposed on every exit after it is obtained, including
            // the early return for a widget that is not a Spin.
            HncParameterSet gradientlistSet = ps.GetItemSet((int)HncColorStyle.CS_VSItem.CS_VSITEM_GradientSet);
            if (gradientlistSet == null)
            {
                ps = null;
                return;
            }

            Spin angleSpin = widget as Spin;

            if (angleSpin == null)
            {
                gradientlistSet.Dispose();
                gradientlistSet = null;
                ps = null;
                return;
            }

            // The value -1 marks a set without a gradient type item and sends the spin into the
            // disabled, don't-care branch.
            int gradientType = -1;
            if (gradientlistSet.ItemExist((int)HncColorStyle.CS_FillGradient.CS_ITEM_GradientType))
            {
                gradientType = gradientlistSet.GetInt((int)HncColorStyle.CS_FillGradient.CS_ITEM_GradientType);
            }
            if (gradientType < 0)
            {
                angleSpin.IsDontCare = true;
                angleSpin.IsEnabled = false;
            }
            else if (angleSpin != null && gradientType == 0)
            {
                // Gradient type 0 is the one case that shows an angle. The stored value is written
                // as is, so 45 shows as 45, or the spin is flagged don't-care when the angle item
                // is missing.
                if (gradientlistSet.ItemExist((int)HncColorStyle.CS_FillGradient.CS_ITEM_GradientAngle))
                {
                    angleSpin.Value = gradientlistSet.GetFloat((int)HncColorStyle.CS_FillGradient.CS_ITEM_GradientAngle);
                }
                else
                {
                    angleSpin.IsDontCare = true;
                }
            }
            else
            {
                //渐变类型不是线性时，角度框元素禁用并清空文本框
                angleSpin.IsDontCare = true;
                angleSpin.IsEnabled = false;
            }

            gradientlistSet.Dispose();
            gradientlistSet = null;
            ps = null;
        }
    }

    //线条格式——渐变——角度
    class OutlineGradientBrushAngleUpdater : GradientBrushAngleUpdater
    {
        /// <summary>
        /// Supplies the brush set for outline gradients. With isTextTab it asks the UI helper for
        /// the text brush set, otherwise the frame's property cache, in both cases with the
        /// argument true. It returns null without a frame, helper, set or gradient item, so
        /// OnUpdate stops early.
        /// </summary>
        protected override HncParameterSet GetParameterSet()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return null;

            HncParameterSet ps = null;
            // isTextTab is inherited; TextOutlineGradientBrushAngleUpdater sets it true.
            if (isTextTab)
                ps = uiHelper.GetTextBrushSet(true);
            else
                ps = frame.PropertyCache.GetBrushSet(true);

            if (ps == null)
                return null;
            // Sets without a gradient item are rejected here already, and OnUpdate repeats the
            // same check on the returned set.
            if (!ps.ItemExist((int)HncColorStyle.CS_VSItem.CS_VSITEM_GradientSet))
            {
                ps = null;
                return null;
            }
            return ps;
        }
    }

    //文本格式——文本轮廓——角度
    class TextOutlineGradientBrushAngleUpdater : OutlineGradientBrushAngleUpdater
    {
        /// <summary>
        /// Only switches isTextTab, so the override above reads the text brush set.
        /// </summary>
        public TextOutlineGradientBrushAngleUpdater()
            :base()
        {
            isTextTab = true;
        }
    }

    /// <summary>
    /// 文本格式——文本填充——渐变——渐变光圈颜色
    /// </summary>
    class TextGradientStopColorPickerUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Passes TEXT_FILL_COLOR to the base picker updater; everything else is inherited.
        /// </summary>
        public TextGradientStopColorPickerUpdater()
            : base(HslAppModule.ParameterType.TEXT_FILL_COLOR)
        {
        }
    }


    /// <summary>
    /// Shows or hides the line style rows inside a Linear and fills them from the pen format set,
    /// or from the text word border set on the text tab.
    /// </summary>
    class LineStyleUpdater : HslUpdater
    {
        /// <summary>
        /// True reads the text brush type and TEXT_SHAPE_WORD_BORDER; false reads the pen brush
        /// type and PEN_FORMAT_SET. The text subclass sets it in its constructor.
        /// </summary>
        protected bool isTextTab;
        public LineStyleUpdater()
            : base()
        {
            isTextTab = false;
        }
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;
            Linear linear = widget as Linear;
            if (linear == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return;

            // Starts at -1 and is overwritten by the text brush type or the pen brush type,
            // depending on isTextTab.
            int brushType = -1;
            if(isTextTab)
                brushType = uiHelper.GetTextBrushType(true);
            else
                brushType = uiHelper.GetPenBrushType();
            // When a chart form is selected (result other than -1), 7 is remapped to 3 and -1 to
            // 0, so both land in the collapsed branch below. For example, brush type 7 with a
            // chart selected becomes 3 and hides every row.
            int chartType = uiHelper.GetSelectedChartForm();
            if (chartType != -1)
            {
                if (brushType == 7)
                {
                    brushType = 3;
                }
                else if (brushType == -1)
                {
                    brushType = 0;
                }
            }
            // Types -1, 0 and 3 collapse every child of the Linear and skip the set entirely. Any
            // other type makes all children visible again before filling them.
            if (brushType == -1 || brushType == 0 || brushType == 3)
            {
                foreach (var child in linear.Children)
                {
                    child.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
            }
            else
            {
                foreach (var child in linear.Children)
                {
                    child.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }

                // A null set returns with the children already made visible but their values
                // unchanged. On the normal path this set is disposed at the end of the branch.
                HncParameterSet ps = uiHelper.GetParameterSet(isTextTab ? ParameterType.TEXT_SHAPE_WORD_BORDER : ParameterType.PEN_FORMAT_SET);
                if (ps == null)
                    return;

                Combo dashStyleCombo = widget.Find("IDC_DashStyleCombo", true) as Combo;
                if (dashStyleCombo != null)
                {
                    if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_DashStyle))
                    {
                        // The combo index is one more than the stored dash style, so a stored 0
                        // selects index 1. A missing item clears the selection with -1.
                        dashStyleCombo.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_DashStyle) + 1;
                    }
                    else
                    {
                        dashStyleCombo.SelectedIndex = -1;
                    }
                }
                SpinCombo penWidthCombo = widget.Find("IDC_ShapeLinePenWidth", true) as SpinCombo;
                if (penWidthCombo != null)
                {
                    if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_PenWidth))
                    {
                        // A missing pen width flags the spin combo don't-care instead of clearing
                        // it, unlike the combos around it.
                        penWidthCombo.Value = ps.GetFloat((int)HncColorStyle.CS_Outline.CS_ITEM_PenWidth);
                    }
                    else
                    {
                        penWidthCombo.IsDontCare = true;
                    }
                }
                // Stays null outside 3D charts, where the cap, join and compound combos keep their
                // current enabled state. For a 3D chart all three follow Is3DChartPenEnable.
                bool? enabled = null;
                if (uiHelper.Is3DChart())
                {
                    enabled = uiHelper.Is3DChartPenEnable();
                }

                Combo penCapCombo = widget.Find("IDC_PenCapCombo", true) as Combo;
                if (penCapCombo != null)
                {
                    if(enabled != null)
                        penCapCombo.IsEnabled = enabled.Value;
                    if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_PenCap))
                    {
                        // Pen cap uses the stored value directly as the combo index, as compound
                        // style does below.
                        penCapCombo.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_PenCap);
                    }
                    else
                    {
                        penCapCombo.SelectedIndex = -1;
                    }
                }
                Combo lineJoinCombo = widget.Find("IDC_LineJoinStyleCombo", true) as Combo;
                if (lineJoinCombo != null)
                {
                    if (enabled != null)
                        lineJoinCombo.IsEnabled = enabled.Value;
                    if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_LineJoinStyle))
                    {
                        int[] convertTable = new int[] { 2, 0, 1 };
                        // The stored join style is mapped through this table, not used directly:
                        // stored 0 selects index 2, 1 selects 0 and 2 selects 1.
                        lineJoinCombo.SelectedIndex = convertTable[ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_LineJoinStyle)];
                    }
                    else
                    {
                        lineJoinCombo.SelectedIndex = -1;
                    }
                }
                Combo lineCompoundList = widget.Find("IDC_LineCompoundListCombo", true) as Combo;
                if (lineCompoundList != null)
                {
                    if (enabled != null)
                        lineCompoundList.IsEnabled = enabled.Value;
                    if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_CompoundLineStyle))
                    {
                        lineCompoundList.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_CompoundLineStyle);
                    }
                    else
                    {
                        lineCompoundList.SelectedIndex = -1;
                    }
                }
                // The checked state of action 45454 enables or disables all four arrowhead buttons
                // below together.
                bool isLineArrow = uiHelper.IsCheckedAction(45454);
                Button lineBeginStyleButton = widget.Find("IDC_LineBeginStyleButton", true) as Button;
                if (lineBeginStyleButton != null)
                {
                    lineBeginStyleButton.IsEnabled = isLineArrow;
                    List lineBeginStyleList = lineBeginStyleButton.Find("IDC_LineBeginStyleList", true) as List;
                    //线条箭头区域，选中“直线/曲线/自由曲线/任意多边形，输出图片或传统图表”时，下拉列表启用，同时处理箭头开始/结束项的显示
                    if (isLineArrow)
                    {
                        // When enabled, a stored begin style selects that item in the button's
                        // dropdown list and copies the item's image and caption to the button as
                        // image and tooltip. A missing item clears the selection and shows the
                        // first item's image.
                        if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_BeginArrowheadStyle))
                        {
                            lineBeginStyleList.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_BeginArrowheadStyle);
                            lineBeginStyleButton.Image = lineBeginStyleList.GetItemAt(lineBeginStyleList.SelectedIndex).Image;
                            lineBeginStyleButton.ToolTip = lineBeginStyleList.GetItemAt(lineBeginStyleList.SelectedIndex).Caption;
                        }
                        else
                        {
                            lineBeginStyleList.SelectedIndex = -1;
                            lineBeginStyleButton.Image = lineBeginStyleList.GetItemAt(0).Image;
                        }
                    }
                    else
                    {
                        //不启用时，清空
                        lineBeginStyleButton.Image = lineBeginStyleList.GetItemAt(0).Image;
                    }
                }

                Button lineBeginSizeButton = widget.Find("IDC_LineBeginSizeButton", true) as Button;
                if (lineBeginSizeButton != null)
                {
                    lineBeginSizeButton.IsEnabled = isLineArrow;
                    List lineBeginSizeList = lineBeginSizeButton.Find("IDC_LineBeginSizeList", true) as List;

                    if (isLineArrow)
                    {
                        // Begin size follows the same pattern using BeginArrowheadLength, falling
                        // back to the first list item's image when missing or disabled.
                        if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_BeginArrowheadLength))
                        {
                            lineBeginSizeList.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_BeginArrowheadLength);
                            lineBeginSizeButton.Image = lineBeginSizeList.GetItemAt(lineBeginSizeList.SelectedIndex).Image;
                            lineBeginSizeButton.ToolTip = lineBeginSizeList.GetItemAt(lineBeginSizeList.SelectedIndex).Caption;
                        }
                        else
                        {
                            lineBeginSizeList.SelectedIndex = -1;
                            lineBeginSizeButton.Image = lineBeginSizeList.GetItemAt(0).Image;
                        }
                    }
                    else
                    {
                        lineBeginSizeButton.Image = lineBeginSizeList.GetItemAt(0).Image;
                    }
                }

                Button lineEndStyleButton = widget.Find("IDC_LineEndStyleButton", true) as Button;
                if (lineEndStyleButton != null)
                {
                    lineEndStyleButton.IsEnabled = isLineArrow;
                    List lineEndStyleList = lineEndStyleButton.Find("IDC_LineEndStyleList", true) as List;
                    if (isLineArrow)
                    {
                        // End style uses EndArrowheadStyle with the same select, image and tooltip
                        // steps as the begin style.
                        if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_EndArrowheadStyle))
                        {
                            lineEndStyleList.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_EndArrowheadStyle);
                            lineEndStyleButton.Image = lineEndStyleList.GetItemAt(lineEndStyleList.SelectedIndex).Image;
                            lineEndStyleButton.ToolTip = lineEndStyleList.GetItemAt(lineEndStyleList.SelectedIndex).Caption;
                        }
                        else
                        {
                            lineEndStyleList.SelectedIndex = -1;
                            lineEndStyleButton.Image = lineEndStyleList.GetItemAt(0).Image;
                        }
                    }
                    else
                    {
                        lineEndStyleButton.Image = lineEndStyleList.GetItemAt(0).Image;
                    }
                }

                Button lineEndSizeButton = widget.Find("IDC_LineEndSizeButton", true) as Button;
                if (lineEndSizeButton != null)
                {
                    lineEndSizeButton.IsEnabled = isLineArrow;
                    List lineEndSizeList = lineEndSizeButton.Find("IDC_LineEndSizeList", true) as List;
                    if (isLineArrow)
                    {
                        // End size reads EndArrowheadLength; a disabled button shows the list's
                        // first image.
                        if (ps.ItemExist((int)HncColorStyle.CS_Outline.CS_ITEM_EndArrowheadLength))
                        {
                            lineEndSizeList.SelectedIndex = (int)ps.GetUInt((int)HncColorStyle.CS_Outline.CS_ITEM_EndArrowheadLength);
                            lineEndSizeButton.Image = lineEndSizeList.GetItemAt(lineEndSizeList.SelectedIndex).Image;
                            lineEndSizeButton.ToolTip = lineEndSizeList.GetItemAt(lineEndSizeList.SelectedIndex).Caption;
                        }
                        else
                        {
                            lineEndSizeList.SelectedIndex = -1;
                            lineEndSizeButton.Image = lineEndSizeList.GetItemAt(0).Image;
                        }
                    }
                    else
                    {
                        lineEndSizeButton.Image = lineEndSizeList.GetItemAt(0).Image;
                    }
                }

                // The set is disposed only on this branch; the collapsed branch never obtains one.
                ps.Dispose();
                ps = null;
            }
        }
    }

    //文本轮廓样式（线条格式）
    class TextOutlineStyleUpdater : LineStyleUpdater
    {
        /// <summary>
        /// Only sets isTextTab, so the inherited OnUpdate reads the text brush type and the text
        /// word border set.
        /// </summary>
        public TextOutlineStyleUpdater()
            : base()
        {
            isTextTab = true;
        }
    }

}

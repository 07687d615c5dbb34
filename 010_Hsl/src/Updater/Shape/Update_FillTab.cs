/*
 * Updaters for the fill and outline pages. ShapeFillUpdater copies the solid fill color from the
 * cached brush set into a color button and records the brush as recent. FillTabUpdater and
 * LineTabUpdater select the tab whose index equals the brush type or pen brush type reported by
 * the UI helper. Their text variants change where that type comes from and turn themselves off
 * while pictures are selected. GradientBrushRotateWithShapeUpdater ties a check box to the
 * gradient type and a flag in the gradient set.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

using Hsl;

using HslAppModule;

using Hnc;
using Hnc.Controls.Views;
using Hnc.Controls.Panels;

using Hnc.Office.Util;


namespace Hsl.Updater.Shape
{
    // 폼 모양 채우기 - 단색 적용		
    internal class ShapeFillUpdater : HslUpdater
    {
        // UI의 프로퍼티를 갱신한다
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            // Every early return below drops the brush set reference only; the nested sets taken
            // from it are disposed explicitly.
            HncParameterSet oBrushSet = frame.PropertyCache.GetBrushSet(false);
            if (oBrushSet == null)
                return;

            if (!oBrushSet.ItemExist(40963))
            {
                oBrushSet = null;
                return;
            }

            // The fill color data is a nested set inside the brush set, and the color itself is a
            // further nested set inside it.
            HncParameterSet oFillColorSet = oBrushSet.GetItemSet(40963);
            if (oFillColorSet == null)
            {
                oBrushSet = null;
                return;
            }

            // 팔레트 버튼 갱신
            ColorButton btnShapeFillColor =
                widget.Find("IDC_SolideShapeColor", true) as ColorButton;
            if (btnShapeFillColor == null)
            {
                // The nested fill set is disposed before returning when the palette button is not
                // found.
                oFillColorSet.Dispose();
                oFillColorSet = null;
                oBrushSet = null;
                return;
            }

            // Stays null when the fill set has no color item, so the button is then cleared.
            ColorInfo objColorInfo = null;

            if (oFillColorSet.ItemExist(40962))
            {
                HncParameterSet objColorSet = oFillColorSet.GetItemSet(40962);

                objColorInfo = objColorSet.ToColorInfo();

                if (objColorInfo != null)
                {
                    HncParameterSet objColorSchemeSet = obUIHelper.GetParameterSet(ParameterType.ColorScheme);
                    if (objColorSchemeSet != null)
                    {
                        ColorScheme objColorScheme = objColorSchemeSet.ToColorScheme();
                        objColorInfo.ColorSchemeRef = objColorScheme;

                        objColorSchemeSet.Dispose();
                        objColorSchemeSet = null;
                    }
                }

                // The recent brush is recorded only when a color item exists, and the whole brush
                // set is passed, not just the color.
                obUIHelper.SetRecentBrush(oBrushSet, false);

                objColorSet.Dispose();
                objColorSet = null;
            }

            // ColorInfo is assigned while IsEventLock is raised, and the lock is lowered straight
            // after the assignment.
            btnShapeFillColor.IsEventLock = true;
            btnShapeFillColor.ColorInfo = objColorInfo;
            btnShapeFillColor.IsEventLock = false;

            oFillColorSet.Dispose();
            oFillColorSet = null;
            oBrushSet = null;
        }
    }

    // 도형 채우기 탭 선택
    internal class FillTabUpdater : HslUpdater
    {
        /// <summary>
        /// Set to true only by a derived constructor. It switches GetBrushType to the text brush
        /// type and skips the auto-color and background tab handling.
        /// </summary>
        protected bool isTextTab = false;

        /// <summary>
        /// Does not check frame or helper for null; OnUpdate checks both before calling it.
        /// </summary>
        protected virtual int
        GetBrushType()
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;

            HslUIHelper uiHelper = frame.GetUIHelper();

            if (isTextTab == false)
            {
                return uiHelper.GetBrushType();
            }

            return uiHelper.GetTextBrushType(false);
        }

        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            Tab tabChild = widget as Tab;
            if (tabChild == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            int brushType = GetBrushType();

            // An out-of-range type clears the selection. For example, with three tab children,
            // type 3 fails Count <= 3 and SelectedIndex becomes -1.
            if (brushType == -1)
            {
                tabChild.SelectedIndex = -1;
                return;
            }
            else if (tabChild.Children.Count <= brushType)
            {
                tabChild.SelectedIndex = -1;
                return;
            }

            // The target tab is forced Visible before it is selected, even if it was collapsed.
            tabChild.Children[brushType].Visibility =
                Hnc.Controls.AttrType.Visibility.Visible;

            // 자동 색이면
            if (isTextTab == false)
            {
                TabItem tabAuto = tabChild.Find("IDC_AutoColorTabItem", false)
                    as TabItem;

                TabItem tabBackground =
                    tabChild.Find("IDC_SlideBackgroundTabItem", false) as TabItem;

                int formType = obUIHelper.GetSelectedChartForm();
                if (tabAuto != null)
                {
                    // The auto-color tab is collapsed when no chart form is selected (-1) and
                    // shown for any chart form.
                    tabAuto.Visibility =
                        (formType == -1)
                        ? Hnc.Controls.AttrType.Visibility.Collapsed
                        : Hnc.Controls.AttrType.Visibility.Visible;
                }

                if (tabBackground != null)
                {
                    // The slide background tab's visibility follows IsEnableBackgroundBrush for
                    // the frame's proxy.
                    tabBackground.Visibility = 
                        HslEnableUtilHelper.IsEnableBackgroundBrush (frame.FrameProxy) 
                            ? Hnc.Controls.AttrType.Visibility.Visible
                            : Hnc.Controls.AttrType.Visibility.Collapsed;
                }
            }

            tabChild.SelectedIndex = brushType;
        }
    }

    // 도형 채우기 텍스트 탭 선택
    internal class TextFillTabUpdater : FillTabUpdater
    {
        /// <summary>
        /// Marks the instance as the text variant, so the inherited GetBrushType and OnUpdate take
        /// the text paths.
        /// </summary>
        public TextFillTabUpdater()
        {
            isTextTab = true;
        }

        /// <summary>
        /// Disabled when the base says so, when there is no frame, or while pictures are selected.
        /// </summary>
        protected override bool
        OnIsEnabled()
        {
            if (base.OnIsEnabled() == false)
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            if (HslEnableUtilHelper.IsSelectedPictures(frame.FrameProxy) == true)
                return false;

            return true;
        }
    }

    // 주변 모양과 가지런히
    // 그레이디언트 채우기의 방향 - 주변 모양과 가지런히 적용.
    internal class GradientBrushRotateWithShapeUpdater : BrushUpdater
    {
        // UI의 프로퍼티를 갱신한다
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            // The brush info set comes from BrushUpdater.GetParameterSet; the gradient data is a
            // nested set within it.
            HncParameterSet oBrushInfoSet = GetParameterSet();
            if (oBrushInfoSet == null)
                return;

            if (!oBrushInfoSet.ItemExist(40964))
            {
                oBrushInfoSet = null;
                return;
            }

            HncParameterSet oParameterSet = oBrushInfoSet.GetItemSet(40964);
            if (oParameterSet == null)
            {
                oBrushInfoSet = null;
                return;
            }

            // Defaults to 0 when the gradient set has no type item.
            int gradationType = 0;
            if (oParameterSet.ItemExist(40961))
            {
                gradationType = oParameterSet.GetInt(40961);
            }

            Check widgetChild;
            if (widget is Check)
            {
                widgetChild = widget as Check;
                if (widgetChild != null)
                {
                    // Gradient type 3 disables the check box and leaves IsChecked unchanged.
                    if (gradationType == 3)
                    {
                        widgetChild.IsEnabled = false;
                    }
                    else
                    {
                        // Item 40967 is read directly; only the value 1 checks the box, and any
                        // other value unchecks it.
                        int flipping = oParameterSet.GetInt(40967);
                        widgetChild.IsChecked = (flipping == 1 ? true : false);
                        widgetChild.IsEnabled = true;
                    }
                }
            }

            // UI별 추가적인 부분
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            Check checkWidget = widget as Check;
            // For types other than 3, this overrides the IsEnabled set above: the box is enabled
            // only when GetSelectedChartForm returns -1.
            if (checkWidget != null && gradationType != 3)
                checkWidget.IsEnabled = obUIHelper.GetSelectedChartForm() == -1;

            // Only the nested gradient set is disposed; the brush info set reference is just
            // dropped.
            oParameterSet.Dispose();
            oParameterSet = null;

            oBrushInfoSet = null;
        }
    }

    // 윤곽선 탭 선택
    internal class LineTabUpdater : HslUpdater
    {
        /// <summary>
        /// With a chart form selected, pen brush type 7 is mapped to 3. For example, chart form 2
        /// with type 7 gives 3, while no chart form (-1) with type 7 stays 7. Returns -1 if the
        /// frame or helper is missing.
        /// </summary>
        protected virtual int
        GetPenBrushType()
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return -1;

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return -1;

            int nPenBrushType = uiHelper.GetPenBrushType();

            int nSelectedChartForm = uiHelper.GetSelectedChartForm();
            if (nSelectedChartForm != -1)
                if (nPenBrushType == 7)
                    nPenBrushType = 3;

            return nPenBrushType;
        }

        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            Tab tabChild = widget as Tab;
            if (tabChild == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            int penBrushType = GetPenBrushType();

            // Unlike the fill tab, an unknown type selects the first tab instead of clearing the
            // selection.
            if (penBrushType == -1)
            {
                tabChild.SelectedIndex = 0;
                return;
            }

            int chartForm = obUIHelper.GetSelectedChartForm();

            TabItem tabAuto = tabChild.Find("IDC_LineAutoColorTabItem", false) as TabItem;
            if (tabAuto != null)
            {
                tabAuto.Visibility =
                    (chartForm == -1)
                    ? Hnc.Controls.AttrType.Visibility.Collapsed
                    : Hnc.Controls.AttrType.Visibility.Visible;
            }

            // The pen brush type is used directly as a child index, and that tab is made Visible
            // before it is selected.
            tabChild.Children[penBrushType].Visibility =
                Hnc.Controls.AttrType.Visibility.Visible;

            tabChild.SelectedIndex = penBrushType;
        }

    }

    internal class TextOutlineTabUpdater : LineTabUpdater
    {
        /// <summary>
        /// Same enable rule as TextFillTabUpdater: off when the base says so, when there is no
        /// frame, or while pictures are selected.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled())
                return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return false;

            if (HslAppModule.HslEnableUtilHelper.IsSelectedPictures(frame.FrameProxy))
                return false;

            return true;
        }

        /// <summary>
        /// Same 7-to-3 mapping as the base, but the type comes from GetTextBrushType(true).
        /// </summary>
        protected override int
        GetPenBrushType()
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return -1;

            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return -1;

            int nPenBrushType = uiHelper.GetTextBrushType(true);

            int nSelectedChartForm = uiHelper.GetSelectedChartForm();
            if (nSelectedChartForm != -1)
            if (nPenBrushType == 7)
                nPenBrushType = 3;

            return nPenBrushType;
        }
    }

    // 윤곽선 - 색 - 한계 색 - HslColorPickerUpdater 상속
    internal class LineGradationStopColorPickerUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// All behaviour comes from HslColorPickerUpdater; this class only passes the
        /// GradationLineStopColor parameter type to it.
        /// </summary>
        public LineGradationStopColorPickerUpdater()
            : base(ParameterType.GradationLineStopColor)
        {
        }
    }
}

/*
 * Effect and 3D panel updaters for shapes. Each OnUpdate takes the current HslFrame and pulls one
 * parameter set from its PropertyCache: soft edge, top or bottom bevel, extrusion, material or
 * scene. It compares the set's id with a fixed expected value and copies item values into sliders,
 * spins or a color button. Some updaters only change enabled state or visibility. An item missing
 * from the set turns the control to IsDontCare. For the soft edge and bevel panels, a missing set
 * first runs DonCareMaker.Set on the widget and then disables the sub-panel. No state is kept
 * between calls; every update reads the cache anew.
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
    internal partial class DonCareMaker
    {
    }

    // 하위 패널 업데이트
    internal class SoftEdgeEffectUpdater : HslUpdater
    {
        /// <summary>
        /// Drives the soft edge size slider and spin from the cached SoftEdgeEffect set, and
        /// enables or disables the inner sub-panel.
        /// </summary>
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            // Only a Linear widget is handled; the slider and spin are searched for inside it.
            Linear widgetChild = widget as Linear;
            if (widgetChild == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet objSoftEdge =
                frame.PropertyCache.GetEffectSet(ParameterType.SoftEdgeEffect);

            // With no soft edge set, DonCareMaker.Set runs on the whole widget before the
            // sub-panel is disabled, and the method returns without touching slider or spin
            // values.
            if(objSoftEdge == null)
            {
                if (widget.Find("IDC_SoftEdgeEffectSubPanel", true) != null)
                {
                    DonCareMaker.Set(widget);
                    Widget innerSubPanel = widget.Find("IDC_SoftEdgeEffectSubPanel", true) as Widget;
                    innerSubPanel.IsEnabled = false;
                }
                return;
            }
            else
            {
                if (widget.Find("IDC_SoftEdgeEffectSubPanel", true) != null)
                {
                    Widget innerSubPanel = widget.Find("IDC_SoftEdgeEffectSubPanel", true) as Widget;
                    innerSubPanel.IsEnabled = true;
                }
                // The sub-panel has already been enabled at this point, so a set with an
                // unexpected id leaves it enabled but its controls are not refreshed.
                if(objSoftEdge.GetSetID() != 32792)
                {
                    objSoftEdge = null;
                    return;
                }
            }

            // The slider and spin are looked up separately, so a layout with only one of them
            // still has that one updated from the same Size item.
            Slider slider = widgetChild.Find("IDC_SoftEdgeSizeSlider" , true) as Slider;
            if(slider != null)
            {
                if(objSoftEdge.ItemExist((int)SoftEdgeEffect.PropertyId.Size))
                {
                    slider.Value = objSoftEdge.GetFloat((int)SoftEdgeEffect.PropertyId.Size);
                }
                else
                {
                    // When the Size item is absent, the slider is marked IsDontCare and its Value
                    // is left as it was.
                    slider.IsDontCare = true;
                }
            }

            Spin spin = widgetChild.Find("IDC_SoftEdgeSizeSpin" , true) as Spin;
            if(spin != null)
            {
                if(objSoftEdge.ItemExist((int)SoftEdgeEffect.PropertyId.Size))
                {
                    spin.Value = objSoftEdge.GetFloat((int)SoftEdgeEffect.PropertyId.Size);
                }
                else
                {
                    spin.IsDontCare = true;
                }
            }		

            objSoftEdge = null;
        }
    }

    // 도형 입체 효과
    internal class Shape3DEffectPanelUpdater : HslUpdater
    {
        // UI의 프로퍼티를 갱신한다
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            // Shows or collapses the top and bottom bevel group boxes together, based on
            // IsSupportedBevel.
            if (widget == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            // Both group boxes must be found; if either is missing, neither visibility is changed.
            GroupBox gbTop = widget.Find("IDC_ShapeBevelTop", true) as GroupBox;
            if (gbTop == null)
                return;

            GroupBox gbBottom = 
                widget.Find("IDC_ShapeBevelBottom", true) as GroupBox;
            if (gbBottom == null)
                return;

            if (!obUIHelper.IsSupportedBevel())
            {
                gbTop.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                gbBottom.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                return;
            }

            gbTop.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            gbBottom.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
        }
    }

    // 상위 입체 모양
    internal class ShapeBevelTopUpdater : HslUpdater
    {
        /// <summary>
        /// Same flow as the soft edge updater, applied to the TopBevel set and the top width and
        /// height controls. Unlike that updater, a missing set does not return at once:
        /// DonCareMaker runs, the sub-panel is disabled, and the null check below skips the control
        /// updates.
        /// </summary>
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            GroupBox groupbox = widget as GroupBox;
            if (groupbox == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet hnpBevelSet	=
                frame.PropertyCache.GetBevelSet(ParameterType.TopBevel);

            if(hnpBevelSet == null)
            {
                if (widget.Find("IDC_BevelTopEffectSubPanel", true) != null)
                {
                    DonCareMaker.Set(widget);
                    Widget innerSubPanel = widget.Find("IDC_BevelTopEffectSubPanel", true) as Widget;
                    innerSubPanel.IsEnabled = false;
                }
            }
            else
            {
                if (widget.Find("IDC_BevelTopEffectSubPanel", true) != null)
                {
                    Widget innerSubPanel = widget.Find("IDC_BevelTopEffectSubPanel", true) as Widget;
                    innerSubPanel.IsEnabled = true;
                }
                // Top and bottom bevel sets are both expected to carry id 32802; any other id
                // returns with the sub-panel left enabled.
                if (hnpBevelSet.GetSetID() != 32802)
                {
                    hnpBevelSet = null;
                    return;
                }
            }

            if(hnpBevelSet != null)
            {
                // 넓이
                Slider slider = groupbox.Find("IDC_BevelTopWidthSlider" , true) as Slider;
                if(slider != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Width))
                    {
                        slider.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Width);
                    }
                    else
                    {
                        slider.IsDontCare = true;
                    }
                }

                // The width spin mirrors the same Width item as the slider; each control is marked
                // IsDontCare on its own when the item is absent.
                Spin spin = groupbox.Find("IDC_BevelTopWidthSpin" , true) as Spin;
                if(spin != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Width))
                    {
                        spin.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Width);
                    }
                    else
                    {
                        spin.IsDontCare = true;
                    }
                }		

                // 높이
                slider = groupbox.Find("IDC_BevelTopHeightSlider" , true) as Slider;
                if(slider != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Height))
                    {
                        slider.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Height);
                    }
                    else
                    {
                        slider.IsDontCare = true;
                    }
                }

                spin = groupbox.Find("IDC_BevelTopHeightSpin" , true) as Spin;
                if(spin != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Height))
                    {
                        spin.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Height);
                    }
                    else
                    {
                        spin.IsDontCare = true;
                    }
                }
            }

            hnpBevelSet = null;
        }
    }

    // 하위 입체 모양
    internal class ShapeBevelBottomUpdater : HslUpdater
    {
        /// <summary>
        /// Mirror of ShapeBevelTopUpdater for the BottomBevel set and the Bottom-named sub-panel
        /// and controls; the same expected set id is checked.
        /// </summary>
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            GroupBox groupbox = widget as GroupBox;
            if (groupbox == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet hnpBevelSet	=
                frame.PropertyCache.GetBevelSet(ParameterType.BottomBevel);

            if(hnpBevelSet == null)
            {
                if (widget.Find("IDC_BevelBottomEffectSubPanel", true) != null)
                {
                    DonCareMaker.Set(widget);
                    Widget innerSubPanel = widget.Find("IDC_BevelBottomEffectSubPanel", true) as Widget;
                    innerSubPanel.IsEnabled = false;
                }
            }
            else
            {
                if (widget.Find("IDC_BevelBottomEffectSubPanel", true) != null)
                {
                    Widget innerSubPanel = widget.Find("IDC_BevelBottomEffectSubPanel", true) as Widget;
                    innerSubPanel.IsEnabled = true;
                }
                if(hnpBevelSet.GetSetID() != 32802)
                {
                    hnpBevelSet = null;
                    return;
                }
            }

            // This block is reached only with a non-null set that passed the id check, because a
            // null set skips it and a wrong id has already returned.
            if(hnpBevelSet != null)
            {
                // 넓이
                Slider slider = groupbox.Find("IDC_BevelBottomWidthSlider" , true) as Slider;
                if(slider != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Width))
                    {
                        slider.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Width);
                    }
                    else
                    {
                        slider.IsDontCare = true;
                    }
                }

                Spin spin = groupbox.Find("IDC_BevelBottomWidthSpin" , true) as Spin;
                if(spin != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Width))
                    {
                        spin.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Width);
                    }
                    else
                    {
                        spin.IsDontCare = true;
                    }
                }		

                // 높이
                slider = groupbox.Find("IDC_BevelBottomHeightSlider" , true) as Slider;
                if(slider != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Height))
                    {
                        slider.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Height);
                    }
                    else
                    {
                        slider.IsDontCare = true;
                    }
                }

                spin = groupbox.Find("IDC_BevelBottomHeightSpin" , true) as Spin;
                if(spin != null)
                {
                    if(hnpBevelSet.ItemExist((int)BevelProperty.PropertyId.Height))
                    {
                        spin.Value = hnpBevelSet.GetFloat((int)BevelProperty.PropertyId.Height);
                    }
                    else
                    {
                        spin.IsDontCare = true;
                    }
                }
            }

            hnpBevelSet = null;
        }
    }

    /// <summary>
    /// Enables the widget only when GetSelectedChartForm returns -1; any other value disables it.
    /// </summary>
    internal class Shape3DDepthUpdater : HslUpdater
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

            HslAppModule.HslUIHelper obUIHelper = frame.GetUIHelper();
            if(obUIHelper == null)
                return;

            widget.IsEnabled = 
                (obUIHelper.GetSelectedChartForm() == -1);
        }
    }

    /// <summary>
    /// Sets a single slider or spin, the widget itself, from the ExtrusionH item of the Extrusion3D
    /// set.
    /// </summary>
    internal class ShapeExtrusionHeightUpdater : HslUpdater
    {
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            // The widget may be either a Slider or a Spin; at most one cast succeeds, and any
            // other widget type is ignored.
            Slider sliderChild = widget as Slider;
            Spin spinChild = widget as Spin;
            if (sliderChild == null && spinChild == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet shape3DSet
                = frame.PropertyCache.GetSp3DSet(ParameterType.Extrusion3D);

            // A missing set or an id other than 32803 ends the update and leaves the control's
            // value and enabled state unchanged.
            if(shape3DSet == null || shape3DSet.GetSetID() != 32803)
            {
                if (shape3DSet != null)
                    shape3DSet = null;

                return;
            }

            if (shape3DSet != null)
            {
                if(sliderChild != null)
                {
                    if(shape3DSet.ItemExist((int)Shape3DEffect.PropertyId.ExtrusionH))
                    {
                        sliderChild.Value = shape3DSet.GetFloat((int)Shape3DEffect.PropertyId.ExtrusionH);
                    }
                    else
                    {
                        sliderChild.IsDontCare = true;
                    }
                }

                if(spinChild != null)
                {
                    if(shape3DSet.ItemExist((int)Shape3DEffect.PropertyId.ExtrusionH))
                    {
                        spinChild.Value = shape3DSet.GetFloat((int)Shape3DEffect.PropertyId.ExtrusionH);
                    }
                    else
                    {
                        spinChild.IsDontCare = true;
                    }
                }
            }

            shape3DSet = null;
        }
    }

    // 깊이 색
    internal class ShapeExtrusionColorUpdater : HslUpdater
    {
        // UI의 프로퍼티를 갱신한다
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
                return;

            ColorButton btnExtrusionColor = widget as ColorButton;
            if (btnExtrusionColor == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            HncParameterSet shape3DSet
                = frame.PropertyCache.GetSp3DSet(ParameterType.Extrusion3D);

            if (shape3DSet == null || shape3DSet.GetSetID() != 32803)
            {
                if (shape3DSet != null)
                    shape3DSet = null;

                return;
            }

            if (shape3DSet != null && btnExtrusionColor != null)
            {
                if (shape3DSet.ItemExist((int)Shape3DEffect.PropertyId.ExtrusionColor))
                {
                    // The color item is itself a nested parameter set, and it is converted to a
                    // ColorInfo.
                    HncParameterSet setColor = shape3DSet.GetItemSet((int)Shape3DEffect.PropertyId.ExtrusionColor);

                    ColorInfo objColorInfo = setColor.ToColorInfo();

                    if (objColorInfo != null)
                    {
                        // The color scheme set comes from the UI helper rather than the property
                        // cache. It is disposed right after conversion, and only the converted
                        // ColorScheme is kept on the ColorInfo.
                        HncParameterSet objColorSchemeSet
                            = obUIHelper.GetParameterSet(ParameterType.ColorScheme);

                        ColorScheme objColorScheme = null;
                        if (objColorSchemeSet != null)
                        {
                            objColorScheme = objColorSchemeSet.ToColorScheme();
                            objColorSchemeSet.Dispose();
                        }

                        // If no scheme set is returned, ColorSchemeRef is set to null instead of
                        // keeping a previous reference.
                        objColorInfo.ColorSchemeRef = objColorScheme;
                    }

                    // A null ColorInfo from the conversion is assigned as well, which clears the
                    // button.
                    btnExtrusionColor.ColorInfo = objColorInfo;
                }
                else
                {
                    // An absent color item clears the button's color rather than marking it don't
                    // care.
                    btnExtrusionColor.ColorInfo = null;
                }
            }

            shape3DSet = null;
        }
    }

    // 입체 재질
    internal class Shape3DMaterialUpdater : HslUpdater
    {
        /// <summary>
        /// Only enables the material button when a Material3D set with id 32803 exists. Nothing
        /// here disables it, so without the set the button keeps its previous state.
        /// </summary>
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            Button btnMaterial = widget as Button;
            if (btnMaterial == null)
            return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet shape3DSet
                = frame.PropertyCache.GetSp3DSet(ParameterType.Material3D);

            if (shape3DSet == null || shape3DSet.GetSetID() != 32803)
            {
                if (shape3DSet != null)
                    shape3DSet = null;

                return;
            }

            // The set's items are not read; its presence with the right id is the only condition.
            btnMaterial.IsEnabled = true;

            shape3DSet = null;
        }
    }

    // 재질의 조명
    internal class Shape3DLightUpdater : HslUpdater
    {
        // UI의 프로퍼티를 갱신한다
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            Button btnLight = widget as Button;
            if (btnLight == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet hnpScene3DSet =
                frame.PropertyCache.GetScene3DSet (ParameterType.Scene3DEffect);
            if(hnpScene3DSet == null || hnpScene3DSet.GetSetID() != 32801)
            {
                if(hnpScene3DSet != null)
                    hnpScene3DSet = null;

                return;
            }

            btnLight.IsEnabled = true;

            hnpScene3DSet = null;
        }
    }

    // 재질의 조명
    internal class ShapeEffect3DLightAngleUpdater : HslUpdater
    {
        // UI의 프로퍼티를 갱신한다
        protected override void
        OnUpdate(
            Widget widget, int flag
            )
        {
            if (widget == null)
                return;

            Spin spinChild = widget as Spin;
            if (spinChild == null)
                return;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HncParameterSet hnpScene3DSet =
                frame.PropertyCache.GetScene3DSet(ParameterType.Scene3DAngle);

            if(hnpScene3DSet == null || hnpScene3DSet.GetSetID() != 32801)
            {
                // Unlike the other updaters, a missing set or wrong id resets the spin to 0
                // instead of leaving its value unchanged.
                spinChild.Value = 0;
                if(hnpScene3DSet != null)
                    hnpScene3DSet = null;

                return;
            }

            if(hnpScene3DSet != null && spinChild != null)
            {

                // With a valid set but no Angle item, the spin is marked IsDontCare.
                if(hnpScene3DSet.ItemExist((int)Scene3DEffect.PropertyId.Angle))
                {
                    spinChild.Value = hnpScene3DSet.GetFloat((int)Scene3DEffect.PropertyId.Angle);
                }
                else
                {
                    spinChild.IsDontCare = true;
                }
            }

            hnpScene3DSet = null;
        }
    }
}

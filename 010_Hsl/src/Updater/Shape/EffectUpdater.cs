/*
 * Fills the shadow, reflection and glow panels of the effect pane from the current frame's cached
 * effect parameter sets. Each OnUpdate takes HslApp.Instance.Current and asks its PropertyCache
 * for one effect set. If the set is missing, it greys out the named subpanel. Otherwise it enables
 * the subpanel and copies each item into the matching slider and spin pair, flagging a control
 * don't-care when its item is absent. Each slider and spin of a pair is fed from the same item
 * with the same scaling. The text subclasses change nothing but the isTextTab flag, which picks
 * the text or the shape variant of the parameter type.
 */
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using HncParameterSetModule;
using Hnc.Office.Util;
using LanneliaDefine = Hsl.Define.HslDef.HslFrameProperty;
using HslAppModule;

namespace Hsl.Updater.Shape
{
    //阴影效果
    class ShadowEffectUpdater : HslUpdater
    {
        /// <summary>
        /// Chooses the set that OnUpdate reads: true asks for TEXT_SHADOW_EFFECT and false for
        /// SHADOW_EFFECT. The base constructor sets it false and the text subclass overwrites it in
        /// its own constructor.
        /// </summary>
        protected bool isTextTab;
        public ShadowEffectUpdater()
            : base()
        {
            isTextTab = false;
        }
        /// <summary>
        /// Returns without change unless the widget is a Linear and both a current frame and its UI
        /// helper exist. The helper is used further down to attach a color scheme to the shadow
        /// color.
        /// </summary>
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

            // Shape shadow and text shadow come from separate cached entries, so the same panel
            // layout can show either one depending on isTextTab.
            HncParameterSet ps = frame.PropertyCache.GetEffectSet(isTextTab ? ParameterType.TEXT_SHADOW_EFFECT : ParameterType.SHADOW_EFFECT);
            // A missing set and a set whose ID is not the shadow set kind are both treated as no
            // shadow. If the subpanel is present, DonCareMaker.Set is applied to the whole widget
            // and the subpanel is disabled, and the method returns before any single control is
            // written.
            if (ps == null || ps.GetSetID() != (int)HncEffectDefine.CS_EffectType.CS_EFFECTTYPE_ShadowSet)
            {
                if (widget.Find("IDC_ShadowEffectSubPanel", true) != null)
                {
                    DonCareMaker.Set(widget);
                    Widget subpanel = widget.Find("IDC_ShadowEffectSubPanel", true) as Widget;
                    subpanel.IsEnabled = false;
                }
                return;
            }
            
            // Past the check above the set is a shadow set, so the subpanel is re-enabled in case
            // an earlier update disabled it.
            if (widget.Find("IDC_ShadowEffectSubPanel", true) != null)
            {
                Widget subpanel = widget.Find("IDC_ShadowEffectSubPanel", true) as Widget;
                subpanel.IsEnabled = true;
            }
            if (ps.GetSetID() != (int)HncEffectDefine.CS_EffectType.CS_EFFECTTYPE_ShadowSet)
            {
                ps = null;
                return;
            }
            // The shadow style defaults to 0 when its item is missing. It is read before the
            // controls because both size controls below depend on it.
            int shadowType = 0;
            if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_ShadowStyle))
                shadowType = (int)ps.GetUInt((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_ShadowStyle);

            ColorButton colorBtn = linear.Find("IDC_ShadowColorButton", true) as ColorButton;
            if (colorBtn != null)
            {
                // The color item is itself a nested set. It is converted to a ColorInfo, which
                // receives the scheme from the UI helper's COLOR_SCHEME set as its ColorSchemeRef.
                // The nested set is disposed once the button holds the ColorInfo.
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Color))
                {
                    HncParameterSet colorSet = ps.GetItemSet((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Color);
                    ColorInfo colorInfo = colorSet.ToColorInfo();
                    if (colorInfo != null)
                    {
                        // The scheme set is disposed right after conversion. When the helper
                        // returns no scheme set, the ColorInfo gets a null ColorSchemeRef.
                        HncParameterSet colorSchemeRefSet = uiHelper.GetParameterSet(ParameterType.COLOR_SCHEME);
                        ColorScheme colorScheme = null;
                        if (colorSchemeRefSet != null)
                        {
                            colorScheme = colorSchemeRefSet.ToColorScheme();
                            colorSchemeRefSet.Dispose();
                            colorSchemeRefSet = null;
                        }
                        colorInfo.ColorSchemeRef = colorScheme;
                    }
                    // This assignment also runs when ToColorInfo returned null, which leaves the
                    // button showing no color.
                    colorBtn.ColorInfo = colorInfo;
                    colorSet.Dispose();
                    colorSet = null;
                }
                else
                {
                    // A missing color item clears the button's color instead of flagging it
                    // don't-care, as the numeric controls below do.
                    colorBtn.ColorInfo = null;
                }
            }
            Slider alphaSlider = linear.Find("IDC_ShadowAlphaSlider", true) as Slider;
            if (alphaSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Transparency))
                {
                    // The stored transparency is multiplied by 100 for display, so a stored 0.35
                    // shows as 35.
                    alphaSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Transparency) * 100;
                }
                else
                {
                    alphaSlider.IsDontCare = true;
                }
            }
            // The spin repeats the slider's logic on the same item, so both show the same
            // percentage or both are flagged don't-care.
            Spin alphaSpin = linear.Find("IDC_ShadowAlphaSpin", true) as Spin;
            if (alphaSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Transparency))
                {
                    alphaSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Transparency) * 100;
                }
                else
                {
                    alphaSpin.IsDontCare = true;
                }
            }
            Slider blurSlider = linear.Find("IDC_ShadowBlurSlider", true) as Slider;
            if (blurSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_BlurScale))
                {
                    // Blur is written as stored, with no scaling, as are distance and angle below.
                    blurSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_BlurScale);
                }
                else
                {
                    blurSlider.IsDontCare = true;
                }
            }
            Spin blurSpin = linear.Find("IDC_ShadowBlurSpin", true) as Spin;
            if (blurSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_BlurScale))
                {
                    blurSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_BlurScale);
                }
                else
                {
                    blurSpin.IsDontCare = true;
                }
            }
            Slider sizeSlider = linear.Find("IDC_ShadowSizeSlider", true) as Slider;
            if (sizeSlider != null)
            {
                // A shadow style of 1 disables the size slider without writing a value. For any
                // other style the slider is re-enabled and shows SizeScale times 100, so 1.02
                // shows as 102, or it is flagged don't-care when the item is missing.
                if (shadowType == 1)
                {
                    sizeSlider.IsEnabled = false;
                }
                else
                {
                    if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_SizeScale))
                    {
                        sizeSlider.IsEnabled = true;
                        sizeSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_SizeScale) * 100;
                    }
                    else
                    {
                        sizeSlider.IsDontCare = true;
                    }
                }
            }
            Spin sizeSpin = linear.Find("IDC_ShadowSizeSpin", true) as Spin;
            if (sizeSpin != null)
            {
                // The size spin follows the slider's rule exactly, so the two size controls are
                // disabled together when the style is 1.
                if (shadowType == 1)
                {
                    sizeSpin.IsEnabled = false;
                }
                else
                {
                    if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_SizeScale))
                    {
                        sizeSpin.IsEnabled = true;
                        sizeSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_SizeScale) * 100;
                    }
                    else
                    {
                        sizeSpin.IsDontCare = true;
                    }
                }
            }
            Slider distanceSlider = linear.Find("IDC_ShadowDistanceSlider", true) as Slider;
            if (distanceSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Distance))
                {
                    // Distance goes into the slider unchanged, e.g. a stored 3 shows as 3.
                    distanceSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Distance);
                }
                else
                {
                    distanceSlider.IsDontCare = true;
                }
            }
            Spin distanceSpin = linear.Find("IDC_ShadowDistanceSpin", true) as Spin;
            if (distanceSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Distance))
                {
                    distanceSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_Distance);
                }
                else
                {
                    distanceSpin.IsDontCare = true;
                }
            }
            Slider angleSlider = linear.Find("IDC_ShadowAngleSlider", true) as Slider;
            if (angleSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_ShadowAngle))
                {
                    // The angle item is copied to the slider and spin as stored, without the ×100
                    // used for transparency and size.
                    angleSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_ShadowAngle);
                }
                else
                {
                    angleSlider.IsDontCare = true;
                }
            }
            Spin angleSpin = linear.Find("IDC_ShadowAngleSpin", true) as Spin;
            if (angleSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_ShadowAngle))
                {
                    angleSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ShadowSet.CS_SHADOWITEM_ShadowAngle);
                }
                else
                {
                    angleSpin.IsDontCare = true;
                }
            }
            ps = null;
        }
    }

    /// <summary>
    /// 文本格式——文本效果——阴影效果
    /// </summary>
    class TextShadowEffectUpdater : ShadowEffectUpdater
    {
        /// <summary>
        /// Text variant of the shadow updater: setting isTextTab makes the inherited OnUpdate read
        /// TEXT_SHADOW_EFFECT.
        /// </summary>
        public TextShadowEffectUpdater()
            : base()
        {
            isTextTab = true;
        }
    }

    /// <summary>
    /// 形状格式——形状效果——映像效果
    /// </summary>
    class ReflectionEffectUpdater : HslUpdater
    {
        /// <summary>
        /// Picks TEXT_REFLECTION_EFFECT when true and REFLECTION_EFFECT when false, as in the
        /// shadow updater.
        /// </summary>
        protected bool isTextTab;
        public ReflectionEffectUpdater()
            : base()
        {
            isTextTab = false;
        }
        /// <summary>
        /// Unlike the shadow and glow updaters, it does not fetch the UI helper, because no color
        /// is written for reflection.
        /// </summary>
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

            HncParameterSet ps = frame.PropertyCache.GetEffectSet(isTextTab ? ParameterType.TEXT_REFLECTION_EFFECT : ParameterType.REFLECTION_EFFECT);
            // Here only a null set greys out the subpanel. The check on the set kind comes after
            // the subpanel has been enabled.
            if (ps == null)
            {
                if (widget.Find("IDC_ReflectionEffectSubPanel", true) != null)
                {
                    DonCareMaker.Set(widget);
                    Widget subpanel = widget.Find("IDC_ReflectionEffectSubPanel", true) as Widget;
                    subpanel.IsEnabled = false;
                }
                return;
            }
            if (widget.Find("IDC_ReflectionEffectSubPanel", true) != null)
            {
                Widget subpanel = widget.Find("IDC_ReflectionEffectSubPanel", true) as Widget;
                subpanel.IsEnabled = true;
            }
            // A set of another kind returns with the subpanel enabled and every control left as
            // the previous update set it.
            if (ps.GetSetID() != (int)HncEffectDefine.CS_EffectType.CS_EFFECTTYPE_ReflectionSet)
            {
                ps = null;
                return;
            }

            Slider alphaSlider = linear.Find("IDC_ReflectionAlphaSlider", true) as Slider;
            if (alphaSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Transparency))
                {
                    // Transparency is shown times 100, so a stored 0.5 shows as 50.
                    alphaSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Transparency) * 100;
                }
                else
                {
                    alphaSlider.IsDontCare = true;
                }
            }
            Spin alphaSpin = linear.Find("IDC_ReflectionAlphaSpin", true) as Spin;
            if (alphaSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Transparency))
                {
                    alphaSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Transparency) * 100;
                }
                else
                {
                    alphaSpin.IsDontCare = true;
                }
            }
            // Decides whether the size controls are disabled. It becomes true when start and end
            // transparency both exist and the end value equals the start value or is exactly 0.5.
            // For example, start 0.3 with end 0.3 or end 0.5 disables size, while start 0.3 with
            // end 0.8 keeps it editable. The floats are compared for exact equality.
            bool havaEndReflection = false;
            if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Transparency)
                && ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_EndTransparency))
            {
                float End = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_EndTransparency);
                float Origin = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Transparency);
                if (End == Origin || End == 0.5f)
                {
                    havaEndReflection = true;
                }
            }
            Slider sizeSlider = linear.Find("IDC_ReflectionSizeSlider", true) as Slider;
            if (sizeSlider != null )
            {
                // When size is editable the slider is re-enabled first. It then shows
                // EndReflectionScale times 100, so 0.9 shows as 90, or it is flagged don't-care if
                // that item is missing.
                if (havaEndReflection)
                {
                    sizeSlider.IsEnabled = false;
                }
                else
                {
                    sizeSlider.IsEnabled = true;
                    if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_EndReflectionScale))
                    {
                        sizeSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_EndReflectionScale) * 100;
                    }
                    else
                    {
                        sizeSlider.IsDontCare = true;
                    }
                }
            }
            Spin sizeSpin = linear.Find("IDC_ReflectionSizeSpin", true) as Spin;
            if (sizeSpin != null)
            {
                // The spin uses the same flag and scaling as the slider, so the two size controls
                // change state together.
                if (havaEndReflection)
                {
                    sizeSpin.IsEnabled = false;
                }
                else
                {
                    sizeSpin.IsEnabled = true;
                    if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_EndReflectionScale))
                    {
                        sizeSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_EndReflectionScale) * 100;
                    }
                    else
                    {
                        sizeSpin.IsDontCare = true;
                    }
                }
            }
            Slider distanceSlider = linear.Find("IDC_ReflectionDistanceSlider", true) as Slider;
            if (distanceSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Distance))
                {
                    // Distance and blur are copied as stored, with no scaling.
                    distanceSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Distance);
                }
                else
                {
                    distanceSlider.IsDontCare = true;
                }
            }
            Spin distanceSpin = linear.Find("IDC_ReflectionDistanceSpin", true) as Spin;
            if (distanceSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Distance))
                {
                    distanceSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_Distance);
                }
                else
                {
                    distanceSpin.IsDontCare = true;
                }
            }
            Slider blurSlider = linear.Find("IDC_ReflectionBlurSlider", true) as Slider;
            if (blurSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_BlurScale))
                {
                    blurSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_BlurScale);
                }
                else
                {
                    blurSlider.IsDontCare = true;
                }
            }
            Spin blurSpin = linear.Find("IDC_ReflectionBlurSpin", true) as Spin;
            if (blurSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_BlurScale))
                {
                    blurSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_ReflectionSet.CS_REFLECTIONITEM_BlurScale);
                }
                else
                {
                    blurSpin.IsDontCare = true;
                }
            }
            ps = null;
        }
    }

    /// <summary>
    /// 文本格式——文本效果——映像效果
    /// </summary>
    class TextReflectionEffectUpdater : ReflectionEffectUpdater
    {
        public TextReflectionEffectUpdater()
            : base()
        {
            isTextTab = true;
        }
    }

    /// <summary>
    /// Fills the glow panel's color button, transparency pair and size pair from the cached glow
    /// effect set. The flow is the same as for reflection: null set first, then the subpanel is
    /// enabled, then the set kind is checked.
    /// </summary>
    class GlowEffectUpdater : HslUpdater
    {
        /// <summary>
        /// Picks TEXT_GLOW_EFFECT when true and GLOW_EFFECT when false. The text subclass sets it
        /// in its constructor.
        /// </summary>
        protected bool isTextTab;
        public GlowEffectUpdater()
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
            // The UI helper is required because the glow color button gets its color scheme from
            // the helper's COLOR_SCHEME set.
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
                return;

            HncParameterSet ps = frame.PropertyCache.GetEffectSet(isTextTab ? ParameterType.TEXT_GLOW_EFFECT : ParameterType.GLOW_EFFECT);
            if (ps == null)
            {
                if (widget.Find("IDC_GlowEffectSubPanel", true) != null)
                {
                    DonCareMaker.Set(widget);
                    Widget subpanel = widget.Find("IDC_GlowEffectSubPanel", true) as Widget;
                    subpanel.IsEnabled = false;
                }
                return;
            }
            if (widget.Find("IDC_GlowEffectSubPanel", true) != null)
            {
                Widget subpanel = widget.Find("IDC_GlowEffectSubPanel", true) as Widget;
                subpanel.IsEnabled = true;
            }
            // A set of another kind returns after the subpanel has been enabled, without writing
            // any control.
            if (ps.GetSetID() != (int)HncEffectDefine.CS_EffectType.CS_EFFECTTYPE_GlowSet)
            {
                ps = null;
                return;
            }

            ColorButton colorBtn = linear.Find("IDC_GlowColorButton", true) as ColorButton;
            if (colorBtn != null)
            {
                // Same handling as the shadow color: the nested color set is converted, given the
                // helper's scheme, handed to the button and then disposed. A missing item clears
                // the button.
                if (ps.ItemExist((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_Color))
                {
                    HncParameterSet colorSet = ps.GetItemSet((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_Color);
                    ColorInfo colorInfo = colorSet.ToColorInfo();
                    if (colorInfo != null)
                    {
                        HncParameterSet colorSchemeRefSet = uiHelper.GetParameterSet(ParameterType.COLOR_SCHEME);
                        ColorScheme colorScheme = null;
                        if (colorSchemeRefSet != null)
                        {
                            colorScheme = colorSchemeRefSet.ToColorScheme();
                            colorSchemeRefSet.Dispose();
                            colorSchemeRefSet = null;
                        }
                        colorInfo.ColorSchemeRef = colorScheme;
                    }
                    colorBtn.ColorInfo = colorInfo;
                    colorSet.Dispose();
                    colorSet = null;
                }
                else
                {
                    colorBtn.ColorInfo = null;
                }
            }
            Slider alphaSlider = linear.Find("IDC_GlowAlphaSlider", true) as Slider;
            if (alphaSlider != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_Transparency))
                {
                    // Transparency times 100, so a stored 0.6 shows as 60.
                    alphaSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_Transparency) * 100;
                }
                else
                {
                    alphaSlider.IsDontCare = true;
                }
            }
            Spin alphaSpin = linear.Find("IDC_GlowAlphaSpin", true) as Spin;
            if (alphaSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_Transparency))
                {
                    alphaSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_Transparency) * 100;
                }
                else
                {
                    alphaSpin.IsDontCare = true;
                }
            }
            Slider sizeSlider = linear.Find("IDC_GlowSizeSlider", true) as Slider;
            if (sizeSlider != null)
            {
                // The glow size controls show the RadIus item as stored, without the ×100 applied
                // to shadow size.
                if (ps.ItemExist((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_RadIus))
                {
                    sizeSlider.Value = ps.GetFloat((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_RadIus);
                }
                else
                {
                    sizeSlider.IsDontCare = true;
                }
            }
            Spin sizeSpin = linear.Find("IDC_GlowSizeSpin", true) as Spin;
            if (sizeSpin != null)
            {
                if (ps.ItemExist((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_RadIus))
                {
                    sizeSpin.Value = ps.GetFloat((int)HncEffectDefine.CS_GlowSet.CS_GLOWITEM_RadIus);
                }
                else
                {
                    sizeSpin.IsDontCare = true;
                }
            }
            ps = null;
        }
    }

    /// <summary>
    /// 文本格式——发光效果
    /// </summary>
    class TextGlowEffectUpdater : GlowEffectUpdater
    {
        /// <summary>
        /// Only sets isTextTab, so the inherited OnUpdate reads TEXT_GLOW_EFFECT.
        /// </summary>
        public TextGlowEffectUpdater()
            : base()
        {
            isTextTab = true;
        }
    }
}

/*
 * Drives the outline and gradient brush controls of the shape and text property UI. The outline
 * updaters override GetParameterSet to fetch a brush set: from the helper's text brush set when
 * isTextTab is true, or from the frame's property cache otherwise. They override SetRecentBrush to
 * report the brush back to the UI helper. GradientBrushUpdater.OnUpdate reads the gradient stops
 * from that brush set, fills the slider, the stop combo and the per-stop controls, and then calls
 * SetRecentBrush. The Text subclasses only set isTextTab in their constructors.
 */
using System.Collections.Generic;
using System.Text;
using Hnc.Controls.Widgets;
using Hnc.Controls.AttrType;
using Hsl.Define;
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Shape
{
    /// <summary>
    /// TextPropertyDlgUpdater
    /// </summary>
    unsafe class TextPropertyDlgUpdater : HslUpdater { }

    /// <summary>
    /// TextPropertyWorkspaceUpdater
    /// </summary>
    unsafe class TextPropertyWorkspaceUpdater : HslUpdater { }

    /// <summary>
    /// TextEffectNoneUpdater
    /// </summary>
    unsafe class TextEffectNoneUpdater : HslUpdater { }

    /// <summary>
    /// TextOutlineColorUpdater
    /// </summary>
    unsafe class TextOutlineColorUpdater : HslColorButtonUpdater
    {
        /// <summary>
        /// Binds the color button to the text outline color frame property through the base
        /// constructor.
        /// </summary>
        public TextOutlineColorUpdater()
            : base(HslDef.HslFrameProperty.HSL_PROPERTY_TEXT_OUTLINE_COLOR)
        {
        }
    }

    /// <summary>
    /// TextOutlineColorListUpdater
    /// </summary>
    unsafe class TextOutlineColorListUpdater : HslColorPickerUpdater
    {
        /// <summary>
        /// Initialize a new instance of this class
        /// </summary>
        public TextOutlineColorListUpdater()
            : base(HslAppModule.ParameterType.PT_STD_OUTLINE_INFO)
        {
        }
    }

    /// <summary>
    /// OutlineSolidBrushUpdater
    /// </summary>
    unsafe class OutlineSolidBrushUpdater : SolidBrushUpdater
    {
        /// <summary>
        /// get the brush set holding the outline
        /// </summary>
        /// <returns>brush set, or null when there is none</returns>
        protected override HncParameterSetModule.HncParameterSet GetParameterSet()
        {
            // A missing frame or helper makes this return null, meaning there is no brush set to
            // read.
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return null;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet brushSet = null;
            // isTextTab selects the source: the helper's text brush set for text, or the frame's
            // cached brush set for shapes.
            if (isTextTab)
            {
                brushSet = uiHelper.GetTextBrushSet(true);
            }
            else
            {
                brushSet = frame.PropertyCache.GetBrushSet(true);
            }
            if (null == brushSet)
            {
                return null;
            }

            // A set without item 40963 is not returned, so null comes back in that case.
            if (!brushSet.ItemExist(40963))
            {
                brushSet = null;
                return null;
            }

            return brushSet;
        }

        /// <summary>
        /// set recent brush
        /// </summary>
        /// <param name="brushSet"></param>
        protected override void SetRecentBrush(HncParameterSetModule.HncParameterSet brushSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // The text path hands the brush set itself to the helper, while the shape path calls
            // the overload that takes only the flag.
            if (isTextTab)
            {
                uiHelper.SetRecentBrush(brushSet, true);
                brushSet = null;
            }
            else
            {
                uiHelper.SetRecentBrush(true);
            }
        }
    }

    /// <summary>
    /// TextOutlineSolidBrushUpdater
    /// </summary>
    unsafe class TextOutlineSolidBrushUpdater : OutlineSolidBrushUpdater
    {
        /// <summary>
        /// Runs after the base constructors, so isTextTab is true for this updater.
        /// </summary>
        public TextOutlineSolidBrushUpdater()
        {
            isTextTab = true;
        }
    }

    /// <summary>
    /// GradientBrushUpdater
    /// </summary>
    unsafe class GradientBrushUpdater : BrushUpdater
    {
        /// <summary>
        /// Disables the widget. OnUpdate calls this when the brush set has no fill set or no
        /// gradient stops array to show.
        /// </summary>
        void SetDonCare(Widget widget)
        {
            if (null == widget)
                return;
            widget.IsEnabled = false;
        }

        /// <summary>
        /// update given widget
        /// </summary>
        /// <param name="widget">widget to update</param>
        /// <param name="flag">update flag</param>
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (null == widget)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // A null set from GetParameterSet, or a set without item 40964, ends the update before
            // any control is touched.
            HncParameterSetModule.HncParameterSet brushSet = GetParameterSet();
            if (null == brushSet)
            {
                return;
            }

            if (!brushSet.ItemExist(40964))
            {
                brushSet = null;
                return;
            }

            // Both exits just below disable the widget through SetDonCare, and the second one also
            // disposes fillSet.
            HncParameterSetModule.HncParameterSet fillSet = brushSet.GetItemSet(40964);
            if (null == fillSet)
            {
                SetDonCare(widget);
                brushSet = null;
                return;
            }

            if (!fillSet.ItemExist(40968))
            {
                SetDonCare(widget);
                fillSet.Dispose();
                fillSet = null;
                brushSet = null;
                return;
            }

            // Each array entry is one stop set. Its offset and alpha are read as floats, and its
            // color set is converted to a ColorInfo.
            HncParameterSetModule.HncParameterArray gradientStopsArray = fillSet.GetItemArray(40968);
            int gradientStopsCount = gradientStopsArray.GetCount();
            GradientStopData[] gradientStops = new GradientStopData[gradientStopsCount];
            for (int i = 0; i < gradientStopsCount; i++)
            {
                HncParameterSetModule.HncParameterSet stopSet = gradientStopsArray.GetItemSet(i);
                float r_offset = stopSet.GetFloat(40963);
                // Alpha is scaled by 100 for the transparency controls, so 0.25 becomes 25.
                float f_alpha = stopSet.GetFloat(40962) * 100f;

                HncParameterSetModule.HncParameterSet stopColorEffectSet = stopSet.GetItemSet(40961);

                ColorInfo colorInfo = ParameterSetUtil.ToColorInfo(stopColorEffectSet);
                // A stop whose color cannot be converted leaves a null slot in gradientStops. The
                // null test further down keeps such a stop from being shown in the per-stop
                // controls.
                if (colorInfo != null)
                {
                    // The current color scheme is attached to each stop's color, and the scheme
                    // set is disposed once it has been converted.
                    HncParameterSetModule.HncParameterSet colorSchemeSet = uiHelper.GetParameterSet(HslAppModule.ParameterType.PT_STD_COLORSCHEME_INFO_REF, -1, -1);
                    Hnc.Controls.Widgets.ColorScheme colorScheme = null;
                    if (colorSchemeSet != null)
                    {
                        colorScheme = ParameterSetUtil.ToColorScheme(colorSchemeSet);
                        colorSchemeSet.Dispose();
                        colorSchemeSet = null;
                    }

                    colorInfo.ColorSchemeRef = colorScheme;
                    GradientStopData gradientStop = new GradientStopData(colorInfo, (double)r_offset);
                    gradientStops[i] = gradientStop;
                    gradientStops[i].Alpha = f_alpha;
                }
                // Both per-stop sets are disposed on every iteration, whether or not a color was
                // found.
                if (null != stopColorEffectSet)
                    stopColorEffectSet.Dispose();
                stopColorEffectSet = null;
                stopSet.Dispose();
                stopSet = null;
            }

            if (gradientStops.Length != gradientStopsCount)
            {
                return;
            }

            GradationSlider gradationSlider = widget.Find("IDC_GradationSlider", true) as GradationSlider;
            if (null != gradationSlider)
            {
                gradationSlider.SetGradientStopsData(gradientStops);
            }

            // Add is disabled once the stop count reaches the slider's maximum, and delete once
            // the count is at or below the minimum. With a maximum of 10 and 10 stops, add is off,
            // and delete stays on as long as the minimum is below 10.
            Button addStopButton = widget.Find("IDC_GradationAddStop", true) as Button;
            if (null != addStopButton && null != gradationSlider)
            {
                if (gradationSlider.MaxGradientStops <= gradientStopsCount)
                {
                    addStopButton.IsEnabled = false;
                }
                else
                {
                    addStopButton.IsEnabled = true;
                }
            }

            Button deleteStopButton = widget.Find("IDC_GradationDeleteStop", true) as Button;
            if (null != deleteStopButton && null != gradationSlider)
            {
                if (gradientStopsCount <= gradationSlider.MinGradientStops)
                {
                    deleteStopButton.IsEnabled = false;
                }
                else
                {
                    deleteStopButton.IsEnabled = true;
                }
            }

            int index = 0;
            // The combo is rebuilt from scratch. Its items are labeled with the localized stop
            // string plus a 1-based number, and each item carries its 0-based index, so three
            // stops get labels ending in 1, 2 and 3. The slider's selected stop is kept when it is
            // in range; otherwise the first stop is selected.
            Combo gradationStopsCombo = widget.Find("IDC_GradationStopsCombo", true) as Combo;
            if (null != gradationStopsCombo)
            {
                index = null != gradationSlider ? gradationSlider.GetSelectedGradientStopIndex() : 0;

                string gradientStopString = HslApp.StringManager.GetString("IDS_GradientStop", false);
                gradationStopsCombo.RemoveAll();
                for (int i = 0; i < gradientStopsCount; i++)
                {
                    gradationStopsCombo.AddItem(new Hnc.Controls.Data(gradientStopString + (i + 1), null, i));
                }

                if (index >= 0 && index < gradientStopsCount)
                {
                    gradationStopsCombo.SelectedIndex = index;
                }
                else
                {
                    gradationStopsCombo.SelectedIndex = 0;
                }
            }

            // Without a combo, or when the selected stop is out of range or null, the per-stop
            // controls stay as they are. The method then returns before SetRecentBrush is called.
            if (null == gradationStopsCombo || gradationStopsCombo.SelectedIndex >= gradientStopsCount || gradationStopsCombo.SelectedIndex < 0
                || null == gradientStops[gradationStopsCombo.SelectedIndex])
                return;

            Spin gradationPosition = widget.Find("IDC_GradationPosition", true) as Spin;
            if (null != gradationPosition)
            {
                // The offset is shown as a percentage, so an offset of 0.4 sets the position spin
                // to 40.
                gradationPosition.Value = (double)gradientStops[gradationStopsCombo.SelectedIndex].Offset * 100d;
            }

            ColorButton gradationStopColor = widget.Find("IDC_GradationStopColor", true) as ColorButton;
            if (null != gradationStopColor)
            {
                // The UNKNOWN color effect is removed from the ColorInfo built for the color
                // button and for the color picker before either is assigned.
                ColorInfo colorInfo = new ColorInfo(gradientStops[gradationStopsCombo.SelectedIndex].ColorInfo);
                if (null != colorInfo.ColorEffect)
                    colorInfo.ColorEffect.Remove(ColorEffectType.UNKNOWN);
                gradationStopColor.ColorInfo = colorInfo;
            }

            ColorPicker gradationStopColorPicker = widget.Find("IDC_GradationStopColorPicker", true) as ColorPicker;
            if (null != gradationStopColorPicker)
            {
                ColorInfo colorInfo = new ColorInfo(
                        gradientStops[gradationStopsCombo.SelectedIndex].ColorInfo);
                if (null != colorInfo.ColorEffect)
                    colorInfo.ColorEffect.Remove(ColorEffectType.UNKNOWN);
                gradationStopColorPicker.CurrentColor = colorInfo;
            }

            INumberEditable gradientStopTransparencySlider = widget.Find("IDC_GradientStopTransparencySlider", true) as
                INumberEditable;
            if (null != gradientStopTransparencySlider)
            {
                gradientStopTransparencySlider.Value = gradientStops[gradationStopsCombo.SelectedIndex].Alpha;
            }

            INumberEditable gradientStopTransparencySpin = widget.Find("IDC_GradientStopTransparencySpin", true) as
                INumberEditable;
            if (null != gradientStopTransparencySpin)
            {
                gradientStopTransparencySpin.Value = gradientStops[gradationStopsCombo.SelectedIndex].Alpha;
            }

            // Called only after every control has been filled. The stops array and the fill set
            // are disposed afterwards.
            SetRecentBrush(brushSet);

            gradientStopsArray.Dispose();
            gradientStopsArray = null;
            fillSet.Dispose();
            fillSet = null;
            brushSet = null;
        }


    }

    /// <summary>
    /// OutlineGradientBrushUpdater
    /// </summary>
    unsafe class OutlineGradientBrushUpdater : GradientBrushUpdater
    {
        /// <summary>
        /// Sets isTextTab to false so the brush comes from the frame's property cache.
        /// TextOutlineGradientBrushUpdater's constructor runs after this one and sets it back to
        /// true.
        /// </summary>
        public OutlineGradientBrushUpdater()
        {
            isTextTab = false;
        }

        /// <summary>
        /// Uses the same source choice as OutlineSolidBrushUpdater.GetParameterSet. Here the set
        /// must hold item 40964, the item that OnUpdate reads as the fill set.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet GetParameterSet()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return null;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet brushSet = isTextTab ? uiHelper.GetTextBrushSet(true) : frame.PropertyCache.GetBrushSet(true);

            if (null == brushSet)
            {
                return null;
            }

            if (!brushSet.ItemExist(40964))
            {
                brushSet = null;
                return null;
            }

            return brushSet;
        }

        /// <summary>
        /// set recent brush
        /// </summary>
        /// <param name="brushSet"></param>
        protected override void SetRecentBrush(HncParameterSetModule.HncParameterSet brushSet)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (null == uiHelper)
            {
                return;
            }

            // Reports the brush the same way as the solid updater: the text path hands the set to
            // the helper, and the shape path calls the flag-only overload.
            if (isTextTab)
            {
                uiHelper.SetRecentBrush(brushSet, true);
                brushSet = null;
            }
            else
            {
                uiHelper.SetRecentBrush(true);
            }
        }
    }

    /// <summary>
    /// TextOutlineGradientBrushUpdater
    /// </summary>
    unsafe class TextOutlineGradientBrushUpdater : OutlineGradientBrushUpdater
    {
        /// <summary>
        /// Runs after OutlineGradientBrushUpdater's constructor, so the helper's text brush set is
        /// the one used.
        /// </summary>
        public TextOutlineGradientBrushUpdater()
        {
            isTextTab = true;
        }
    }
}

/*
 * Fills the background hatch panel from the slide background's hatch fill. The foreground and
 * background color buttons get their colors resolved against the current color scheme. Each paired
 * transparency slider and spin shows a value scaled by 100, or a don't-care state when the value
 * is absent. The class inherits BrushUpdater but reads background parameters through the UI
 * helper, and it records the background brush set as the recent brush at the end.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Office.Util;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using HslAppModule;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Background
{
    class BackgroundHatchBrushUpdater : BrushUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return;
            }

            // The path is background set, item 40962, then item 40965 holding the hatch fill, and
            // any missing step returns with the panel untouched. Item 40962 is fetched without an
            // existence check and relies only on the null test.
            HncParameterSet parameterSet = helper.GetParameterSet(ParameterType.ePT_Background, -1, -1);
            if (parameterSet == null)
            {
                return;
            }

            HncParameterSet brushSet = parameterSet.GetItemSet(40962) as HncParameterSet;
            if (brushSet == null)
            {
                return;
            }

            if (brushSet.ItemExist(40965) == false)
            {
                return;
            }

            HncParameterSet hatbxFillSet = brushSet.GetItemSet(40965) as HncParameterSet;
            if (hatbxFillSet == null)
            {
                return;
            }

            ColorButton foregroundButton = widget.Find("IDC_ForegroundColorButton", true) as ColorButton;
            // The foreground button receives null when the hatch fill has no foreground color item
            // 40962.
            ColorInfo colorInfo = null;
            if (foregroundButton != null)
            {
                if (hatbxFillSet.ItemExist(40962) == true)
                {
                    var foregroundBasicFillSet = hatbxFillSet.GetItemSet(40962) as HncParameterSet;
                    colorInfo = foregroundBasicFillSet.ToColorInfo();
                    if (colorInfo != null)
                    {
                        // The scheme lets scheme-based colors resolve; if the scheme set is
                        // unavailable, the color keeps a null scheme reference.
                        var schemeColorSet = helper.GetParameterSet(ParameterType.ePT_ColorScheme, -1, -1);
                        ColorScheme scheme = null;
                        if (schemeColorSet != null)
                        {
                            scheme = schemeColorSet.ToColorScheme();
                            schemeColorSet.Dispose();
                        }

                        colorInfo.ColorSchemeRef = scheme;
                    }
                }

                foregroundButton.ColorInfo = colorInfo;
            }

            INumberEditable foregroundAlphaSlider = widget.Find("IDC_ForegroundAlphaSlider", true) as INumberEditable;
            INumberEditable foregroundAlphaSpin = widget.Find("IDC_ForegroundAlphaSpin", true) as INumberEditable;

            // The slider and spin are updated only as a pair; if either one is missing, neither is
            // touched.
            if (foregroundAlphaSlider != null && foregroundAlphaSpin != null)
            {
                if (hatbxFillSet.ItemExist(40964) == true)
                {
                    // The stored fraction is scaled to a percentage, so 0.4 shows as 40.
                    var alpha = hatbxFillSet.GetFloat(40964) * 100;
                    foregroundAlphaSlider.Value = alpha;
                    foregroundAlphaSpin.Value = alpha;
                }
                else
                {
                    // Without item 40964, both controls show don't-care instead of a number.
                    foregroundAlphaSlider.IsDontCare = true;
                    foregroundAlphaSpin.IsDontCare = true;
                }
            }
            

            ColorButton backgroundButton = widget.Find("IDC_BackgroundColorButton", true) as ColorButton;
            // Reset so the foreground color cannot carry over to the background button when item
            // 40963 is absent.
            colorInfo = null;
            if (backgroundButton != null)
            {
                // The background color is under item 40963 and its transparency under item 40965
                // of the hatch fill set, mirroring 40962 and 40964 on the foreground side.
                if (hatbxFillSet.ItemExist(40963) == true)
                {
                    var backgroundBaiscFillSet = hatbxFillSet.GetItemSet(40963) as HncParameterSet;
                    colorInfo = backgroundBaiscFillSet.ToColorInfo();
                    if (colorInfo != null)
                    {
                        var schemeColorSet = helper.GetParameterSet(ParameterType.ePT_ColorScheme, -1, -1);
                        ColorScheme scheme = null;
                        if (schemeColorSet != null)
                        {
                            scheme = schemeColorSet.ToColorScheme();
                            schemeColorSet.Dispose();
                        }

                        colorInfo.ColorSchemeRef = scheme;
                    }
                }

                backgroundButton.ColorInfo = colorInfo;
            }

            INumberEditable backgroundAlphaSlider = widget.Find("IDC_BackgroundAlphaSlider", true) as INumberEditable;
            INumberEditable backgroundAlphaSpin = widget.Find("IDC_BackgroundAlphaSpin", true) as INumberEditable;
            if (backgroundAlphaSlider != null && backgroundAlphaSpin != null)
            {
                if (hatbxFillSet.ItemExist(40965) == true)
                {
                    var alpha = hatbxFillSet.GetFloat(40965) * 100;
                    backgroundAlphaSlider.Value = alpha;
                    backgroundAlphaSpin.Value = alpha;
                }
                else
                {
                    backgroundAlphaSlider.IsDontCare = true;
                    backgroundAlphaSpin.IsDontCare = true;
                }
            }

            // Records the background brush set as the recent brush once both halves of the panel
            // are filled.
            helper.SetRecentBrush(brushSet, false);
        }
    }
}

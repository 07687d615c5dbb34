/*
 * Fills the background gradient panel. It walks the slide background parameters to the list of
 * gradient stops, turns each stop into position, color and transparency data, and pushes the
 * result into the gradation slider. The stop combo is then rebuilt with one numbered entry per
 * stop. The position spin, color button and transparency controls all show the stop selected in
 * that combo. Finally the brush set is recorded as the recent brush.
 */
using Hnc.Controls;
using System.Collections.Generic;
using System.Text;
using Hsl.Updater.Shape;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl;
using HslAppModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Background
{
    class BackgroundGradientBrushUpdater : HslUpdater
    {
        /// <summary>
        /// Disables the given widget; it is used when the background has no gradient fill or no
        /// stop list, so the panel cannot be edited.
        /// </summary>
        private void SetDonCare(Widget widget)
        {
            if (widget == null)
            {
                return;
            }

            widget.IsEnabled = false;
        }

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

            // The path is background set, item 40962, item 40964, then the stop array at item
            // 40968. A missing 40962 or 40964 returns without touching the widget, while a missing
            // fill set or stop array disables the panel.
            HncParameterSet parameterSet = helper.GetParameterSet(ParameterType.ePT_Background, -1, -1);
            if (parameterSet == null)
            {
                return;
            }

            if (parameterSet.ItemExist(40962) == false)
            {
                return;
            }

            HncParameterSet brushSet = parameterSet.GetItemSet(40962) as HncParameterSet;
            if (brushSet == null)
            {
                return;
            }

            if (brushSet.ItemExist(40964) == false)
            {
                return;
            }

            HncParameterSet gslFillSet = brushSet.GetItemSet(40964) as HncParameterSet;
            if (gslFillSet == null)
            {
                SetDonCare(widget);
                return;
            }

            if (gslFillSet.ItemExist(40968) == false)
            {
                SetDonCare(widget);
                return;
            }

            HncParameterArray gslFillStop = gslFillSet.GetItemArray(40968) as HncParameterArray;
            if (gslFillStop == null)
            {
                return;
            }

            int count = gslFillStop.GetCount();
            // One slot per stop, kept in the stop array's order. For example, a two-stop gradient
            // gives length 2.
            GradientStopData[] gradientStopDatas = new GradientStopData[count];

            if (gradientStopDatas != null)
            {
                for (int i = 0; i < count; ++i)
                {
                    var gslFillStopData = gslFillStop.GetItemSet(i) as HncParameterSet;
                    // The stop position is read as a float; the position spin later shows it
                    // multiplied by 100.
                    var pos = gslFillStopData.GetFloat(40963);
                    // Transparency stays 0 when the stop has no item 40962. A stored 0.25 becomes
                    // 25 after scaling by 100.
                    float alpha = 0;
                    if (gslFillStopData.ItemExist(40962) == true)
                    {
                        alpha = gslFillStopData.GetFloat(40962) * 100;
                    }

                    var basicFillSet = gslFillStopData.GetItemSet(40961) as HncParameterSet;
                    if (basicFillSet == null)
                    {
                        return;
                    }

                    var colorInfo = basicFillSet.ToColorInfo();
                    if (colorInfo == null)
                    {
                        return;
                    }

                    // The color scheme set is fetched and disposed once per stop so each ColorInfo
                    // can resolve scheme colors. If it is unavailable, or a stop lacks color data,
                    // the update returns before any control is filled.
                    var schemeColorSet = helper.GetParameterSet(ParameterType.ePT_ColorScheme, -1, -1);
                    if (schemeColorSet == null)
                    {
                        return;
                    }


                    ColorScheme scheme = null;
                    if (schemeColorSet != null)
                    {
                        scheme = schemeColorSet.ToColorScheme();
                        schemeColorSet.Dispose();
                    }

                    colorInfo.ColorSchemeRef = scheme;
                    if (colorInfo != null)
                    {
                        // Stores the stop with its scaled transparency at index i, matching the
                        // order of the combo entries built below.
                        var gradientStopData = new GradientStopData(colorInfo, pos);
                        if (gradientStopData != null)
                        {
                            gradientStopDatas[i] = gradientStopData;
                            gradientStopDatas[i].Alpha = alpha;
                        }

                    }
                }
            }

            // The slider receives the whole stop array; its own selected stop then decides which
            // stop the other controls show.
            GradationSlider gslider = widget.Find("IDC_GradationSlider", true) as GradationSlider;
            if (gslider != null)
            {
                gslider.SetGradientStopsData(gradientStopDatas);
            }

            int gslSelectedIndex = 0;
            Hnc.Controls.Widgets.Combo stopCombo = widget.Find("IDC_GradationStopsCombo", true) as Hnc.Controls.Widgets.Combo;
            if (stopCombo != null)
            {
                // The slider's selection is carried over. A value of -1 falls back to the first
                // stop, and an index at or past the stop count leaves SelectedIndex as the rebuild
                // left it.
                gslSelectedIndex = gslider.GetSelectedGradientStopIndex();

                string gstop = HslApp.StringManager.GetString("IDS_GradientStop", false);
                stopCombo.RemoveAll();
                for (int i = 0; i < count; ++i)
                {
                    // Each caption joins the localized stop label with a 1-based number, and the
                    // third argument is the 0-based index i. For example, three stops give the
                    // label plus 1, 2 and 3.
                    stopCombo.AddItem(new Data(gstop + (i + 1), null, i));
                }

                if (gslSelectedIndex == -1)
                {
                    stopCombo.SelectedIndex = 0;
                }
                else if (gslSelectedIndex >= 0 && gslSelectedIndex < count)
                {
                    stopCombo.SelectedIndex = gslSelectedIndex;
                }
            }

            Hnc.Controls.Widgets.Spin gslPosSpin = widget.Find("IDC_GradationPosition", true) as Hnc.Controls.Widgets.Spin;
            if (gslPosSpin != null)
            {
                // The offset is scaled by 100 for display, so an offset of 0.5 shows as 50.
                gslPosSpin.Value = gradientStopDatas[stopCombo.SelectedIndex].Offset * 100;

            }

            Hnc.Controls.Widgets.ColorButton stopColorButton = widget.Find("IDC_GradationStopColor", true) as Hnc.Controls.Widgets.ColorButton;
            if (stopColorButton != null)
            {
                // A new ColorInfo built from the stop's color is what the button receives, so the
                // transparency effect is stripped from that object and not from the stop data.
                ColorInfo info = new ColorInfo(gradientStopDatas[stopCombo.SelectedIndex].ColorInfo);
                if (info.ColorEffect != null)
                {
                    // 2012.05.17 : ColorButton 해당 효과는 표시 안함
                    info.ColorEffect.Remove(ColorEffectType.ceTransparency);
                }
                stopColorButton.ColorInfo = info;
            }

            // The slider and the spin both show the same scaled transparency of the selected stop.
            INumberEditable transparencyEditableSlider = widget.Find("IDC_GradientStopTransparencySlider", true) as INumberEditable;
            if (transparencyEditableSlider != null)
            {
                transparencyEditableSlider.Value = gradientStopDatas[stopCombo.SelectedIndex].Alpha;
            }

            INumberEditable transparencyEditableSpin = widget.Find("IDC_GradientStopTransparencySpin", true) as INumberEditable;
            if (transparencyEditableSpin != null)
            {
                transparencyEditableSpin.Value = gradientStopDatas[stopCombo.SelectedIndex].Alpha;
            }

            helper.SetRecentBrush(brushSet, false);
        }
    }
}

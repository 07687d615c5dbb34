/*
 * Keeps the background-fill pane in step with the current slide background through the frame's UI
 * helper. BackgroundFillTabUpdater selects the tab page that matches the background brush type and
 * enables or disables the background property view by page selection. ZoneHeaderColorBaseUpdater
 * gives each theme color button a ColorSchemeStyle tied to the current color scheme, then checks
 * the button whose ARGB equals the value from the virtual GetColorInfo.
 * BackgroundFillZoneHeaderColorUpdater supplies the background brush color as that value, and
 * ApplyAllBackgroundFillUpdater adds nothing to HslUpdater.
 */
using System;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using HslAppModule;
using Hsl.Define;
using static Hsl.Define.HslDef;
using Hsl.Updater.Background;
using Hsl.Updater.Shape;
using HncParameterSetModule;

namespace Hsl.Updater.Background
{
    internal class ApplyAllBackgroundFillUpdater : HslUpdater
    {
    }
}


namespace Hsl.Updater.Background
{
    /// <summary>
    /// Selects the tab whose index equals the background brush type returned by the UI helper.
    /// </summary>
    internal class BackgroundFillTabUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }

            Tab tab = widget as Tab;
            if (tab == null)
            {
                return;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            var uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }
            int type = uiHelper.GetBackgroundBrushType();
            // A brush type of -1 clears the tab selection and skips the property-view handling.
            if (type == -1)
            {
                tab.SelectedIndex = -1;
                return;
            }
            //处理点击菜单 获取焦点之外的地方后,再次打开TAB菜单项相同的情况
            Hnc.Controls.Views.View tabProperty = HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(HslActionIdCore.IDC_BackgroundProperty, true);
            if (tabProperty != null)
            {
                if (frame.GetSelectPageCount() == 0)
                {
                    tabProperty.IsEnabled = false;
                }
                else
                {
                    tabProperty.IsEnabled = true;
                    // The brush type is used directly as a child index, so brush type n must
                    // correspond to the nth tab child.
                    tab.Children[type].Visibility = Visibility.Visible;
                }
            }
            // The tab is selected even when the property view is not found or no page is selected.
            tab.SelectedIndex = type;
        }
    }
}


namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Fills a theme color button with the scheme color its Id names and then sets its checked
    /// state through OnCheckedColorButton.
    /// </summary>
    internal class ZoneHeaderColorBaseUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }

            if (widget == null)
            {
                return;
            }
            ColorButton colorButton = null;
            

            if (widget is ColorButton)
            {
                colorButton = widget as ColorButton;
            }

            if (colorButton == null || colorButton.Id == null)
            {
                return;
            }

            ColorSchemeStyle scheme = ColorSchemeStyle.Accent1;
            // Bright maps to Background1, Dark to Text1, and Effect1 to Effect5 map to Accent1 to
            // Accent5; any other Id returns without changing the button.
            switch (colorButton.Id)
            {
                case Hsl.Define.HslActionIdCore.IDC_Bright:
                    {
                        scheme = ColorSchemeStyle.Background1;
                    }
                    break;
                case Hsl.Define.HslActionIdCore.IDC_Dark:
                    {
                        scheme = ColorSchemeStyle.Text1;
                    }
                    break;
                case Hsl.Define.HslActionIdCore.IDC_Effect1:
                    {
                        scheme = ColorSchemeStyle.Accent1;
                    }
                    break;
                case Hsl.Define.HslActionIdCore.IDC_Effect2:
                    {
                        scheme = ColorSchemeStyle.Accent2;
                    }
                    break;
                case Hsl.Define.HslActionIdCore.IDC_Effect3:
                    {
                        scheme = ColorSchemeStyle.Accent3;
                    }
                    break;
                case Hsl.Define.HslActionIdCore.IDC_Effect4:
                    {
                        scheme = ColorSchemeStyle.Accent4;
                    }
                    break;
                case Hsl.Define.HslActionIdCore.IDC_Effect5:
                    {
                        scheme = ColorSchemeStyle.Accent5;
                    }
                    break;
                default:
                    {
                        return;
                    }
            }
            ColorInfo colorRef = new ColorInfo(scheme, null, null, null);
            // Attaching the current color scheme lets the scheme-style color take its value from
            // the active theme; the converted set is disposed right after.
            HncParameterSet colorRefPara = uiHelper.GetParameterSet(ParameterType.COLOR_SCHEME_REF);
            if (colorRefPara != null)
            {
                ColorScheme colorScheme = ParameterSetUtil.ToColorScheme(colorRefPara);
                colorRef.ColorSchemeRef = colorScheme;
                colorRefPara.Dispose();
                colorRefPara = null;
            }
            colorButton.ColorInfo = colorRef;
            OnCheckedColorButton(colorButton);
        }

        /// <summary>
        /// Clears the check first, so the button ends unchecked whenever GetColorInfo returns null,
        /// as in this base class, or the button has no Id or ColorInfo.
        /// </summary>
        protected virtual void OnCheckedColorButton(ColorButton colorButton)
        {
            //ColorButton有选中重置为非选中
            ColorInfo colorInfo = GetColorInfo();
            colorButton.IsChecked = false;
            if (colorInfo == null)
            {
                return;
            }

            if (colorButton == null || colorButton.Id == null)
            {
                return;
            }

            if (colorButton.ColorInfo == null)
            {
                return;
            }
            // For a scheme-ref button, the value from GetColorInfo takes the button's scheme
            // reference before the ARGB values are compared.
            if (colorButton.ColorInfo.Type == ColorInfoType.SchemeRef)
            {
                colorInfo.ColorSchemeRef = colorButton.ColorInfo.ColorSchemeRef;
            }

            // Only an exact ARGB match checks the button, for example the Accent1 button when the
            // background color resolves to the same ARGB.
            if (colorButton.ColorInfo.Argb == colorInfo.Argb)
            {
                colorButton.IsChecked = true;
                return;
            }
            colorButton.IsChecked = false;
        }

        /// <summary>
        /// Returns the color that marks a button as checked; this base version returns null, so
        /// subclasses override it to supply the current color.
        /// </summary>
        protected virtual ColorInfo GetColorInfo()
        {
            return null;
        }
    }
}


namespace Hsl.Updater.Background
{
    /// <summary>
    /// Returns the current background brush as a ColorInfo so that the theme button matching the
    /// background color is checked.
    /// </summary>
    internal class BackgroundFillZoneHeaderColorUpdater : Shape.ZoneHeaderColorBaseUpdater
    {
        protected override ColorInfo GetColorInfo()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return null;
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return null;
            }
            ColorInfo colorInfo = null;
            // Reads the BACKGROUND_BRUSH set, converts it and disposes it; null is returned when
            // the frame, the helper or the set is missing.
            HncParameterSetModule.HncParameterSet paraSetBg = uiHelper.GetParameterSet(HslAppModule.ParameterType.BACKGROUND_BRUSH);
            if (paraSetBg != null)
            {
                colorInfo = ParameterSetUtil.ToColorInfo(paraSetBg);
                paraSetBg.Dispose();
                paraSetBg = null;
            }

            return colorInfo;
        }
    }
}

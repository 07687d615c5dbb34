/*
 * Sets the checked state of the default-theme button by comparing the theme manager's default
 * index with the group and item indexes held in HslUpdateWidgetManager.Instance.
 */
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using static Hsl.Define.HslDef;
using HslAppModule;
using Hsl.Updater;
using Hnc.Controls;

namespace Hsl.Updater.Format
{
    class SetDefaultThemeUpdater : ThemeListBaseUpdater
    {
        /// <summary>
        /// Reports DefaultTheme as the theme type to ThemeListBaseUpdater.
        /// </summary>
        protected override Hsl.Define.HslDef.ThemeType GetThemeType()
        {
            return Hsl.Define.HslDef.ThemeType.DefaultTheme;
        }

        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            HslFrame _frame = HslApp.Instance.Current;
            if (_frame == null)
            {
                return;
            }
            HslMarker _marker = _frame.GetMarker();
            if (_marker == null)
            {
                return;
            }

            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            // 获取默认设计方案
            int defaultIndex = -1;
            // Without a theme manager, defaultIndex stays -1 and themeCount stays 0, which falls
            // into the first-item rule below.
            int themeCount = 0;
            HslThemeManagerProxy _themeManager = _marker.GetThemeManager();
            if (_themeManager != null)
            {
                defaultIndex = _themeManager.GetDefaultThemeIndex();
                themeCount = _themeManager.GetThemeCount(HslAppModule.ThemeType.InstanceTheme);
            }

            // No stored default: the first item (index 0) is checked when the group is
            // DefaultTheme, or InstanceTheme with no instance themes.
            if (defaultIndex == -1)
            {
                // HSL类型的，第一个
                if ((HslUpdateWidgetManager.Instance.ThemeGroupIndex == (int)Hsl.Define.HslDef.ThemeType.DefaultTheme ||
                    (HslUpdateWidgetManager.Instance.ThemeGroupIndex == (int)Hsl.Define.HslDef.ThemeType.InstanceTheme && themeCount == 0)) &&
                    HslUpdateWidgetManager.Instance.ThemeItemIndex == 0)
                {
                    button.IsChecked = true;
                    return;
                }

            }
            else if (HslUpdateWidgetManager.Instance.ThemeGroupIndex == (int)Hsl.Define.HslDef.ThemeType.InstanceTheme &&
            themeCount > 0 && defaultIndex == HslUpdateWidgetManager.Instance.ThemeItemIndex)
            {
                // 库里保存的，在默认选项中			
                button.IsChecked = true;
                return;
            }

            // Example: defaultIndex 2 with group InstanceTheme, 5 themes and item 2 is checked;
            // item 0 in that case, or group DefaultTheme, reaches this line and is unchecked.
            button.IsChecked = false;
        }
    }
}

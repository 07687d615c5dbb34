/*
 * Drops a skin theme menu below the clicked button and lets the user preview skins before
 * committing to one. Choosing a radio previews its skin at once. Setting applies the selection for
 * real and shows a notice, while Cancel restores the skin that was active when the menu opened. If
 * the menu closes without a real change, the previous skin is restored, and the button is
 * unchecked in every case. The four fields carry this state between OnRun and the event handlers,
 * and each run resets all four.
 */
using System.Windows;

using Hnc.Frame;

using Hnc.Controls;

using Hnc.Controls.Manager;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Frame
{
    internal class SkinThemeSettingMenuActor : HslFrameActor
    {
        private string prevSkinName = string.Empty;
        /// <summary>
        /// Stays empty until ChangeSkin accepts a skin during the current menu session.
        /// </summary>
        private string selectedSkinName = string.Empty;
        /// <summary>
        /// Set only by a non-preview ChangeSkin. When true, closing the menu keeps the new skin
        /// instead of reverting.
        /// </summary>
        private bool isSkinChanged = false;
        private ContextMenu contextMenu = null;

        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null || args.Sender == null || args.Engine == null || args.Engine.PathManager == null)
                return false;

            Button button = (args.Sender as Button);
            if (button == null)
                return false;

            contextMenu = args.Engine.ContextMenuManager.Load("IDC_SkinThemeSettingMenu", true);
            if (contextMenu == null)
                return false;

            // Captured before any radio can preview another skin, so that Cancel and the close
            // handler can restore it.
            prevSkinName = args.Engine.PathManager.SkinName;
            selectedSkinName = string.Empty;
            isSkinChanged = false;
            contextMenu.PlacementTarget = (UIElement)(args.Sender as Button).GetNativeImpl();
            contextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            contextMenu.StaysOpen = true;

            Button userSettingButton = contextMenu.Find("IDC_UserSettingButton", true) as Button;
            if (userSettingButton != null)
                userSettingButton.Commanding += UserSetting_Commanding;

            Radio radio1 = contextMenu.Find("IDC_BasicSkin", true) as Radio;
            if (radio1 != null)
            {
                // A radio starts checked here only when its skin equals prevSkinName.
                if (SkinManager.DramezaTheme == prevSkinName)
                    radio1.IsChecked = true;

                radio1.Commanding += Radio_Commanding;
            }

            Radio radio2 = contextMenu.Find("IDC_LightGray", true) as Radio;
            if (radio2 != null)
            {
                if (SkinManager.LightGrayTheme == prevSkinName)
                    radio2.IsChecked = true;

                radio2.Commanding += Radio_Commanding;
            }

            Radio radio3 = contextMenu.Find("IDC_DarkSkin", true) as Radio;
            if (radio3 != null)
            {
                if (SkinManager.DarkTheme == prevSkinName)
                    radio3.IsChecked = true;

                radio3.Commanding += Radio_Commanding;
            }

            Radio radio4 = contextMenu.Find("IDC_SystemSetting", true) as Radio;
            if (radio4 != null)
            {
                // When the system theme is None, this radio also receives no Commanding handler,
                // so it can never trigger a preview.
                if(SkinManager.GetAppSystemTheme() == SkinManager.ThemeType.None)
                    radio4.IsEnabled = false; // 지원하지 않는 운영체제에서는 비활성화
                else
                {
                    if (SkinManager.AppSystemTheme == prevSkinName)
                        radio4.IsChecked = true;

                    radio4.Commanding += Radio_Commanding;
                }
            }

            Button settingButton = contextMenu.Find("IDC_Setting", true) as Button;
            settingButton.Commanding += SettingButton_Commanding;

            Button cancelButton = contextMenu.Find("IDC_Cancel", true) as Button;
            cancelButton.Commanding += CancelButton_Commanding;

            // Captures args.Engine and the button so that whenever the menu raises Closed, the
            // skin can be restored and the button unchecked.
            contextMenu.Closed += delegate (object s, RoutedEventArgs e)
            {
                if (!isSkinChanged)
                    SkipSkin(args.Engine); // 미리 보여주기가 필요 없을 때는 이전 스킨으로 돌려놓기

                button.IsChecked = false;
            };

            button.IsChecked = true;

            contextMenu.IsOpen = true;

            return true;
        }

        /// <summary>
        /// Reverts to prevSkinName, passing true as the second argument, the same value ChangeSkin
        /// passes for previews. A null engine or an empty prevSkinName does nothing.
        /// </summary>
        private void SkipSkin(Engine engine)
        {
            if (engine == null)
                return;

            if (string.IsNullOrEmpty(prevSkinName))
                return;

            engine.FrameSite.ChangeSkin(prevSkinName, true);
        }

        /// <summary>
        /// Reverts and then closes the menu. The Closed handler reverts again, since isSkinChanged
        /// is still false.
        /// </summary>
        private void CancelButton_Commanding(object sender, System.EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;

            if (button.Engine == null)
                return;

            SkipSkin(button.Engine);
            contextMenu.IsOpen = false;
        }

        /// <summary>
        /// With no selection, the menu just closes and the Closed handler restores prevSkinName.
        /// Otherwise the selection is applied as non-preview, which sets isSkinChanged so the close
        /// keeps it.
        /// </summary>
        private void SettingButton_Commanding(object sender, System.EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
                return;

            if (button != null && button.Engine != null && !string.IsNullOrEmpty(selectedSkinName))
                ChangeSkin(button.Engine, false, selectedSkinName);

            contextMenu.IsOpen = false;
        }

        /// <summary>
        /// Opens UserConfigDlg modally and disposes it when it returns; the menu's skin fields are
        /// left unchanged.
        /// </summary>
        private void UserSetting_Commanding(object sender, System.EventArgs e)
        {
            Button button = sender as Button;
            if (button == null || button.Engine == null || button.Engine.PathManager == null)
                return;

            using (UserConfigDlg dlg = new UserConfigDlg(button.Engine, (FrameEngine)HslApp.Instance.FrameEngine))
            {
                dlg.ShowDialog();
            }
        }

        private void Radio_Commanding(object sender, System.EventArgs e)
        {
            Radio radio = sender as Radio;
            if (radio == null || radio.Engine == null)
                return;

            string skinName = string.Empty;
            switch (radio.Id)
            {
                case "IDC_BasicSkin":
                    skinName = SkinManager.DramezaTheme; break;
                case "IDC_LightGray":
                    skinName = SkinManager.LightGrayTheme; break;
                case "IDC_DarkSkin":
                    skinName = SkinManager.DarkTheme; break;
                case "IDC_SystemSetting":
                    skinName = SkinManager.AppSystemTheme; break;
            }

            // Radios always pass isPreview true, so they never set isSkinChanged.
            ChangeSkin(radio.Engine, true, skinName);
        }

        /// <summary>
        /// Ignores a request when nothing has been selected yet and the skin equals prevSkinName.
        /// For example, with prevSkinName dark, clicking Dark first does nothing. After Light has
        /// been previewed, clicking Dark previews dark, because selectedSkinName is no longer
        /// empty.
        /// </summary>
        private void ChangeSkin(Engine engine, bool isPreview, string skinName)
        {
            if (engine == null || ((string.IsNullOrEmpty(selectedSkinName) && skinName == prevSkinName)))
                return;

            selectedSkinName = skinName;

            engine.FrameSite.ChangeSkin(selectedSkinName, isPreview);

            if (!isPreview)
            {
                isSkinChanged = true;

                engine.Framework.ShowMessageBox(engine.StringManager.GetString("IDS_SkinSettingInfo"));
            }
        }
    }
}

using System;
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using PelreRo.View;

namespace PelreRo.Dlg
{
    /// <summary>
    /// 환경 설정 창. PelreRoApp.defaultSettings의 각 항목을 체크 박스로 보여주고, 확인하면 저장하고 적용한다.
    /// (pelrero_setting_dlg.xml)
    /// </summary>
    internal sealed class SettingDlg : Dialog
    {
        /// <summary>
        /// 설정 키와 체크 박스 아이디
        /// </summary>
        private static readonly string[,] s_SettingChecks = new string[,]
        {
            { "statusBar", "IDC_StatusBar_Check" },
            { "topMost", "IDC_TopMost_Check" },
            { "autoStart", "IDC_AutoStart_Check" },
            { "alwaysTrayStart", "IDC_AlwaysTrayStart_Check" },
            { "finishByCloseButton", "IDC_FinishByCloseButton_Check" },
            { "inOrderSearch", "IDC_InOrderSearch_Check" },
            { "verbComparative", "IDC_VerbComparative_Check" },
        };

        private Dictionary<string, Check> checks = new Dictionary<string, Check>();

        public SettingDlg(Engine engine) :
            base(engine, "pelrero_setting_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            Dictionary<string, bool> settings = PelreRoApp.Instance.defaultSettings;
            if (settings == null)
                return;

            for (int i = 0; i < s_SettingChecks.GetLength(0); i++)
            {
                Check check = this.Find(s_SettingChecks[i, 1], true) as Check;
                if (check == null)
                    continue;

                bool isOn = false;
                settings.TryGetValue(s_SettingChecks[i, 0], out isOn);
                check.IsChecked = isOn;
                checks[s_SettingChecks[i, 0]] = check;
            }
        }

        /// <summary>
        /// 체크 상태를 설정에 넣고 저장한 뒤, 자동 시작, 항상 위, 동사 변화, 상태바를 적용한다.
        /// </summary>
        protected override void OnOK()
        {
            Dictionary<string, bool> settings = PelreRoApp.Instance.defaultSettings;
            if (settings != null)
            {
                foreach (KeyValuePair<string, Check> pair in checks)
                {
                    settings[pair.Key] = pair.Value.IsChecked == true;
                }

                PelreRoApp.RecentManager.SaveDefaultSettings(settings);

                PelreRoUtil.SetAutoStart(settings["autoStart"]);
                PelreRoApp.FrameManager.CurrentFrame.Topmost = settings["topMost"];

                PelreRoManager.Instance.IVerbSearch = settings["verbComparative"];
                SearchWordView view = PelreRoViewManager.Instance.GetView(ViewType.EnglishSearchView) as SearchWordView;
                if (view != null && view.IrregularVerb != null)
                {
                    view.IrregularVerb.Visibility = settings["verbComparative"] ? Hnc.Controls.AttrType.Visibility.Visible : Hnc.Controls.AttrType.Visibility.Hidden;
                }

                // 프레임이 저장된 상태바 값을 그대로 적용하게 한다.
                NativeMethods.SendMessage(PelreRoApp.Instance.FrameWindow.GetWindowHandle(), PelreRoApp.WM_SYSCOMMAND,
                    new IntPtr(PelreRoApp.ID_SYSMENU_STATUS_FROM_DLG), IntPtr.Zero);
            }

            base.OnOK();
        }
    }
}

using System;

using Hnc.Controls.Widgets;

namespace PelreRo
{
    /// <summary>
    /// 프레임 하단 상태바를 관리하는 클래스
    /// </summary>
    internal sealed class PelreRoStatusbarManager : IDisposable
    {
        private static PelreRoStatusbarManager s_Instance;

        private Widget statusBar = null;
        private Label leftLabel = null;
        private Label rightLabel = null;

        public static PelreRoStatusbarManager Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new PelreRoStatusbarManager();
                }

                return s_Instance;
            }
        }

        private PelreRoStatusbarManager()
        {
            this.statusBar = PelreRoApp.Instance.FrameWindow.Find("IDC_StatusBar", true) as Widget;
            this.leftLabel = PelreRoApp.Instance.FrameWindow.Find("IDC_StatusBarLeft_Label", true) as Label;
            this.rightLabel = PelreRoApp.Instance.FrameWindow.Find("IDC_StatusBarRight_Label", true) as Label;
        }

        /// <summary>
        /// 상태바를 보여준다.
        /// </summary>
        public void Show()
        {
            if (this.statusBar != null)
            {
                this.statusBar.Visibility = Hnc.Controls.AttrType.Visibility.Show;
            }
        }

        /// <summary>
        /// 상태바를 숨긴다.
        /// </summary>
        public void Hide()
        {
            if (this.statusBar != null)
            {
                this.statusBar.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
            }
        }

        /// <summary>
        /// 상태바의 왼쪽, 오른쪽 문자열을 설정한다.
        /// </summary>
        public void SetStatusBarString(string leftString, string rightString)
        {
            if (this.leftLabel != null)
            {
                this.leftLabel.Caption = leftString;
            }

            if (this.rightLabel != null)
            {
                this.rightLabel.Caption = rightString;
            }
        }

        public void Dispose()
        {
            this.statusBar = null;
            this.leftLabel = null;
            this.rightLabel = null;
            s_Instance = null;
        }
    }
}

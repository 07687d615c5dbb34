/*
 * Shows the document security level as a two-option radio group and writes the chosen level back
 * into the parameter set. OnInitDialog selects the radio from the stored level first and only then
 * attaches the Commanding handler, which maps the selection back to a level.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hcl.Widgets;
using Hnc.Controls.Views;

using HncParameterSetModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// 문서 보안 옵션을 설정하는 대화 상자입니다.
    /// </summary>
    public partial class DocSecurityDlg : HclParameterSetDlg
    {
        #region 컨트롤 ID 열거체
        public enum ItemId
        {
            None = -1,

            IDC_SecurityLevel = 0
        }

        public enum SetId
        {
            // Main은 설정값을 저장할 파라미터 셋을 사용할 때 요구되는 변수입니다. 
            // 반드시 반드시 기본값 0으로 지정합니다.
            Main = 0
        }

        /// <summary>
        /// Values run from 0 to 3, but the dialog only ever writes LOW or HIGH.
        /// </summary>
        public enum DocSecurityLevel
        {
            DOCUMENT_SECURITY_LEVEL_LOW = 0,
            DOCUMENT_SECURITY_LEVEL_NORMAL,
            DOCUMENT_SECURITY_LEVEL_HIGH,
            DOCUMENT_SECURITY_LEVEL_HIGHEST,
        }
        #endregion 컨트롤 아이디 열거체

        
        #region 생성자
        public DocSecurityDlg(Hnc.Controls.Engine engine)
            : base(engine, "hcell_doc_security_dlg.xml")
        {
        }
        #endregion 생성자

        #region 초기화

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitControl();
            // Runs after InitControl, so the handler is attached only once the initial selection
            // is in place.
            InitCommanding();
        }

        #endregion 초기화

        #region 이벤트

        /// <summary>
        /// Radio index 0 stores HIGH and index 1 stores LOW; any other index leaves the set
        /// unchanged.
        /// </summary>
        private void LevelRadio_Commanding(object sender, EventArgs e)
        {
            ISelectable radio = this.Find("IDC_SecurityLevel", true) as ISelectable;
            if (null != radio)
            {
                if (0 == radio.SelectedIndex)      //'예외'
                {
                    this.Set.SetInt((int)DocSecurityDlg.ItemId.IDC_SecurityLevel,
                        5, (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_HIGH);
                }
                else if (1 == radio.SelectedIndex)      //'무시'
                {
                    this.Set.SetInt((int)DocSecurityDlg.ItemId.IDC_SecurityLevel,
                        5, (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_LOW);
                }
            }
        }

        #endregion
        #region private

        /// <summary>
        /// Inverse of the Commanding mapping: LOW selects index 1 and HIGH selects index 0. NORMAL,
        /// HIGHEST or a missing item keep the layout's default selection, and nothing is written
        /// until the user picks an option.
        /// </summary>
        private void InitControl()
        {
            ISelectable radio = this.Find("IDC_SecurityLevel", true) as ISelectable;
            if (null != radio)
            {
                if (this.Set.ItemExist((int)DocSecurityDlg.ItemId.IDC_SecurityLevel))
                {
                    //Level이 low일 때 '무시'
                    if (this.Set.GetInt((int)DocSecurityDlg.ItemId.IDC_SecurityLevel) == (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_LOW)
                    {
                        radio.SelectedIndex = 1;
                    }
                    //Level이 high일 때 '예외'
                    else if (this.Set.GetInt((int)DocSecurityDlg.ItemId.IDC_SecurityLevel) == (int)DocSecurityLevel.DOCUMENT_SECURITY_LEVEL_HIGH)
                    {
                        radio.SelectedIndex = 0;
                    }

                }
            }
        }

        /// <summary>
        ///  Commanding 관련 메서드 정리
        /// </summary>
        private void InitCommanding()
        {
            // Cast to Radio because Commanding is subscribed here; if the control is not a Radio,
            // no handler is attached.
            Radio radio = this.Find("IDC_SecurityLevel", true) as Radio;
            if (null != radio)
            {
                radio.Commanding += new EventHandler(LevelRadio_Commanding);
            }
        }

        #endregion private
    }
}

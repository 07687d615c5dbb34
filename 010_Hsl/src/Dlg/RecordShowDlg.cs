/*
 * Drives a parameter-set dialog for recording a show, with a check box for show timing and one for
 * voice notes. At init the check boxes are bound to the parameter set, their Commanding events are
 * hooked, and enabled states are computed. The voice check box is enabled only when the set holds
 * a nonzero audio flag, and OK is enabled only when a usable check box is checked. Each toggle
 * re-evaluates just the OK button.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    /// <summary>
    /// 放映录制参数设置对话框
    /// </summary>
    internal sealed class RecordShowDlg : ParameterSetDlg
    {
        #region 枚举

        /// <summary>
        /// 控件
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// Item ids are indices into the parameter set; IDC_IsEnableAudio is only read in this
            /// class and is bound to no control.
            /// </summary>
            None = -1,
            /// <summary>
            /// 录制放映时间
            /// </summary>
            IDC_CheckRecordShowTime = 0,
            /// <summary>
            /// 语音注释
            /// </summary>
            IDC_RecordDescription = 1,
            /// <summary>
            /// 是否开启录音功能
            /// </summary>
            IDC_IsEnableAudio = 2,
        }

        /// <summary>
        /// 参数集
        /// </summary>
        public enum SetId
        {
            Main = 0
        }

        #endregion

        /// <summary>
        /// 放映录制参数设置对话框
        /// </summary>
        /// <param name="engine">引擎</param>
        public RecordShowDlg(Engine engine)
            : base(engine, "hshow_record_show_dlg.xml")
        {

        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            SetupBinder();
            InitCommanding();
            // Runs last so the enabled states are computed after the check boxes are bound and
            // hooked.
            EnableCtrls();
        }

        #region 控件事件

        /// <summary>
        /// Shared by both check boxes; the voice check box's enabled state stays as set at init.
        /// </summary>
        private void Check_Commanding(object sender, EventArgs e)
        {
            EnableOkButtonCtrl();
        }

        #endregion

        #region 相关函数

        /// <summary>
        /// 安装绑定
        /// </summary>
        private void SetupBinder()
        {
            // The time check box is bound through SetId.Main, which is item 0, the same index as
            // IDC_CheckRecordShowTime.
            Binder.BindCheck(this.Find("IDC_CheckRecordShowTime", true) as ICheckable,
                this.Set, (int)SetId.Main, false);
            Binder.BindCheck(this.Find("IDC_RecordDescription", true) as ICheckable,
                this.Set, (int)ItemId.IDC_RecordDescription, false);
        }

        /// <summary>
        /// 初始化控件命令事件
        /// </summary>
        private void InitCommanding()
        {
            Check cbRecordTime = this.Find("IDC_CheckRecordShowTime", true) as Check;
            if (null != cbRecordTime)
            {
                cbRecordTime.Commanding += new EventHandler(Check_Commanding);
            }

            Check cbobRecordSound = this.Find("IDC_RecordDescription", true) as Check;
            if (null != cbobRecordSound)
            {
                cbobRecordSound.Commanding += new EventHandler(Check_Commanding);
            }
        }

        /// <summary>
        /// 控件初始化可用不可用操作
        /// </summary>
        private void EnableCtrls()
        {
            // Audio is evaluated first because the OK rule reads the voice check box's IsEnabled.
            EnableAudioCtrl();
            EnableOkButtonCtrl();
        }

        /// <summary>
        /// 录音参数相关控件是否可用
        /// </summary>
        private void EnableAudioCtrl()
        {
            Check cbobRecordSound = this.Find("IDC_RecordDescription", true) as Check;
            if (null == cbobRecordSound)
            {
                return;
            }

            bool isEnable = false;
            // A missing item or a value of 0 leaves the voice check box disabled; any nonzero
            // value, such as 1, enables it.
            if (Set.ItemExist((int)ItemId.IDC_IsEnableAudio) && 0 != Set.GetUInt((int)ItemId.IDC_IsEnableAudio))
            {
                isEnable = true;
            }
            cbobRecordSound.IsEnabled = isEnable;
        }

        /// <summary>
        /// 确定按钮是否可用
        /// </summary>
        private void EnableOkButtonCtrl()
        {
            DialogButton okButton = this.Find("IDC_Ok", true) as DialogButton;
            if (null == okButton)
            {
                return;
            }

            bool enableOkBtn = false;
            Check checkTime = this.Find("IDC_CheckRecordShowTime", true) as Check;
            // IsChecked is nullable; a null (indeterminate) state counts as unchecked.
            if (null != checkTime && null != checkTime.IsChecked)
            {
                if (true == checkTime.IsChecked)
                {
                    enableOkBtn = true;
                }
            }

            Check checkVoice = this.Find("IDC_RecordDescription", true) as Check;
            // A disabled voice check box is ignored even if checked, so with audio off only the
            // time check can enable OK.
            if (null != checkVoice && checkVoice.IsEnabled)
            {
                if (null != checkVoice.IsChecked)
                {
                    if (true == checkVoice.IsChecked)
                    {
                        enableOkBtn = true;
                    }
                }
            }
            // Example: time unchecked and voice enabled and checked gives an enabled OK; both
            // unchecked gives a disabled one.
            okButton.IsEnabled = enableOkBtn;
        }

        #endregion
    }
}

/*
 * Runs a parameter dialog, laid out from hshow_web_video_dlg.xml, that collects one text value for
 * a web video. After base initialization, SetupBinder ties the IDC_VideoTag field to slot Main of
 * Set, and InitCommanding hooks that field's Commanding event. On each Commanding event, the
 * handler enables IDC_Ok only for non-empty text and writes the text into slot Main.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;

namespace Hsl.Dlg
{
    /// <summary>
    /// 视频添加
    /// </summary>
    internal sealed class WebVideoDlg : Hnc.Office.Dlg.ParameterSetDlg
    {
        public WebVideoDlg(Hnc.Controls.Engine engine) : base(engine, "hshow_web_video_dlg.xml") { }

        public enum ItemId
        {
            None = -1,
            IDC_VideoTag = 0,
            IDC_Ok = 1,
        }

        /// <summary>
        /// Main is the only Set slot this dialog uses, and it is cast to int for each Set call.
        /// </summary>
        public enum SetId
        {
            Main = 0,
        }

        protected override void OnInitDialog()
        {
            // Called before SetupBinder and InitCommanding, which both look up controls with Find.
            base.OnInitDialog();

            SetupBinder();
            InitCommanding();
        }

        /// <summary>
        /// 确定是否可单击确定按钮
        /// </summary>
        private void VideoTagEdit_Commanding(object sender, EventArgs e)
        {
            Edit edit = sender as Edit;
            if (edit == null)
            {
                return;
            }

            DialogButton okBtn = (DialogButton)this.Find("IDC_Ok", true);
            if (okBtn == null)
            {
                return;
            }

            // Only non-empty text enables OK; the current text is always copied into the Main slot.
            okBtn.IsEnabled = edit.Text.Length != 0;
            this.Set.SetString((int)SetId.Main, edit.Text);
        }

        /// <summary>
        /// 控件关联数据集
        /// </summary>
        private void SetupBinder()
        {
            ITextEditable datetime = this.Find("IDC_VideoTag", true) as ITextEditable;
            if (datetime != null)
            {
                Hnc.Office.Dlg.Binder.BindEdit(datetime, this.Set, (int)SetId.Main, false);
            }
        }

        private void InitCommanding()
        {
            Edit edit = this.Find("IDC_VideoTag", true) as Edit;
            if (edit != null)
            {
                // Subscribed once per OnInitDialog, so the handler runs on every Commanding event
                // of the field.
                edit.Commanding += VideoTagEdit_Commanding;
            }
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            Edit edit = (Edit)this.Find("IDC_VideoTag", true);
            if (edit == null)
            {
                return;
            }

            DialogButton okButton = (DialogButton)this.Find("IDC_Ok", true);
            if (okButton == null)
            {
                return;
            }

            //不为空才能确定
            if (edit.Text.Length != 0)
            {
                // Applies the same non-empty rule as the Commanding handler, but only sets the
                // button state and writes nothing into Set.
                okButton.IsEnabled = true;
            }
            else
            {
                okButton.IsEnabled = false;
            }
        }
    }
}

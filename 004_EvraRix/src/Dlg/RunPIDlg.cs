namespace EvraRix.Dlg
{
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using EvraRix;

    // Asks to protect the personal info in the checked files, then runs it with progress.
    internal class RunPIDlg : Dialog
    {
        public RunPIDlg(Engine engine)
            : base(engine, "evrarix_run_pi_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            Label message = Find("IDC_Message", true) as Label;
            if (message != null)
                message.Caption = string.Format(EvraRixApp.StringManager.GetFormatString("IDS_PrePIQuestion"), EvraRixApp.Instance.privacyView.GetCheckedCount());
        }

        protected override void OnOK()
        {
            // As for document passwords: a failed pre-check refreshes the rows and runs nothing.
            if (!EvraRixApp.Instance.privacyView.PreCheckSelectedList())
            {
                EvraRixApp.Instance.privacyView.UpdatePIPWListViewData(true);
                return;
            }

            base.OnOK();

            PIPWProgressDlg PIPW_dlg = new PIPWProgressDlg(EvraRixApp.ControlEngine, true, null);
            PIPW_dlg.ShowDialog();
            PIPW_dlg.Dispose();
        }
    }
}

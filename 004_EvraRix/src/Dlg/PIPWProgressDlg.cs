namespace EvraRix.Dlg
{
    using System;
    using System.Collections.Generic;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using EvraRix;
    using EvraRix.AppModule;

    // Protects personal info (isPIData) or sets the document password in the checked files of the current tab,
    // then shows each file's result in the lists.
    internal class PIPWProgressDlg : Dialog
    {
        public PIPWProgressDlg(Engine engine, bool isPIData, PIConfigData options)
            : base(engine, "evrarix_pipw_progress_dlg.xml")
        {
            this.isPIData = isPIData;
            this.options = options;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // Runs once the dialog is shown, then closes it.
            GetNativeImpl().Dispatcher.BeginInvoke(new Action(() =>
            {
                EvraRixView view = EvraRixApp.Instance.privacyView;
                List<int> totalIndexes = new List<int>();
                if (view.ToTotalIndexes(view.listViewList[view.mainTab.SelectedIndex], ref totalIndexes))
                    EvraRixApp.Instance.PrivacyManagerProxy.RunPIPW(isPIData, totalIndexes, options);

                Close();
            }));
        }

        protected override void OnClosed()
        {
            EvraRixApp.Instance.privacyView.UpdatePIPWListViewData(isPIData);
        }

        private readonly bool isPIData;
        private readonly PIConfigData options;
    }
}

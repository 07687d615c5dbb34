using System;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace SmartInput.Dlg {
  /// <summary>
  /// Trial notice: the days left, or that the trial has ended.
  /// </summary>
  internal class TrialMessageDlg : Dialog {
    public event EventHandler closing;

    public TrialMessageDlg(Engine engine)
        : base(engine, "smartinput_trial_dlg.xml") { }

    protected override void OnClosed() {
      if (null != closing) {
        closing(this, null);
      }
    }

    protected override void OnInitDialog() {
      base.OnInitDialog();

      var ctrl = this.Find("IDC_TrialMessage") as Label;
      if (null != ctrl) {
        if (ProductConfig.isExpired())
          ctrl.Caption = Engine.StringManager.GetString("IDS_TrialExpired");
        else
          ctrl.Caption = string.Format(Engine.StringManager.GetString("IDS_TrialRemainDays"), ProductConfig.getRemainDays());
      }

      var okButton = this.Find("IDC_Set") as DialogButton;
      if (null != okButton)
        okButton.Commanding += (s, e) => Close();
    }
  }
}

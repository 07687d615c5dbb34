using Hnc.Controls;

namespace SmartInput.Actor {
  class HelpDlgActor:IActor {
    public void Dispose() {

    }
    public bool Run(RunEventArgs args) {
      // Always returns true once the help request has been handed to the App singleton.
      App.Instance.openHelpDlg();
      return true;
    }
  }
}

using Hnc.Controls;
using System.Windows.Forms;

namespace SmartInput.Actor {
  class AboutDlgActor: IActor {
    public void Dispose() {

    }
    public bool Run(RunEventArgs args) {
      // Delegates to the App singleton, which shows the about info only once the main frame
      // exists.
      App.Instance.openAboutDlg();
      return true;
    }
  }
}

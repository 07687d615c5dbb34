using System;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Native;
using Hnc.Controls.Views;


namespace SmartInput.Dlg {
  /// <summary>
  /// Settings dialog laid out from its XML resource; controls are found by id and each lookup
  /// tolerates a missing control.
  /// </summary>
  class ConfigDlg : Dialog {

    #region event
    public event EventHandler configChangeEvent;

    public event EventHandler closing;

    #endregion
    private bool disposed;

    public ConfigDlg(Engine engine)
      : base(engine, "smartinput_configdlg.xml") {
      
        }
    protected override void Dispose(bool disposing) {
      if (disposed) return;

      if (disposing) {
        UnregisterEvent();

      }
      base.Dispose(disposing);
      disposed = true;
    }
    private void UnregisterEvent() {
      configChangeEvent = null;
      closing = null;
    }
    #region base dialog implement
    protected override void OnClosed() {
      // Raises closing so the owner learns the dialog is gone.
      if (null != closing) {
        closing(this, null);
      }
    }
    protected override void OnInitDialog() {
      base.OnInitDialog();

      InitDefaultValues();
      InitCommanding();
    }

    void InitDefaultValues() {

      // Shows the folder from GetSavePath: the stored one, or the default folder.
      var savePath = this.Find("IDC_SAVE_PATH") as Edit;
      if (savePath != null)
        savePath.Text = ConfigData.GetSavePath();


      var saveNotification = this.Find("IDC_SAVE_NOTIFICATION") as Check;
      if (saveNotification != null) {
        saveNotification.IsChecked = ConfigData.GetSaveNotification();
      }
      
      var autoStart = this.Find("IDC_AUTO_START") as Check;
      if (autoStart != null)
        autoStart.IsChecked = ConfigData.GetAutoStartReg();
    }


    void InitCommanding() {
      var browserButton = this.Find("IDC_SAVE_BROWSER") as Button;
      if (browserButton != null)
        browserButton.Commanding += savePath_Commanding;


      var initButton = this.Find("IDC_SAVE_INIT") as Button;
      if (initButton != null)
        initButton.Commanding += initPath_Commanding;



      var okButton = this.Find("IDC_Set") as DialogButton;
      if (okButton != null)
        okButton.Commanding += done_Commanding;

      var resetButton = this.Find("IDC_Reset") as DialogButton;
      if (resetButton != null)
        resetButton.Commanding += reset_Commanding;
    }

    void savePath_Commanding(object sender, EventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();

      dlg.ShowNewFolderButton = false;
      if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {
          var savePath = this.Find("IDC_SAVE_PATH") as Edit;
          if (savePath != null)
              savePath.Text = dlg.SelectedPath;
      }
    }

    /// <summary>
    /// Resetting the folder is saved right away, unlike the other settings, which wait for Set.
    /// </summary>
    void initPath_Commanding(object sender, EventArgs e) {
      var savePath = this.Find("IDC_SAVE_PATH") as Edit;
      if (savePath != null) {
        savePath.Text = Utility.getSmartInputFolder();
        ConfigData.SetSavePath(savePath.Text);
      }
    }


    void done_Commanding(object sender, EventArgs e) {

      var savePath = this.Find("IDC_SAVE_PATH") as Edit;
      if (savePath != null)
        ConfigData.SetSavePath(savePath.Text);
      
      var checkBox = this.Find("IDC_SAVE_NOTIFICATION") as Check;
      // An indeterminate checkbox leaves the stored setting untouched.
      if (checkBox != null && checkBox.IsChecked != null)
        ConfigData.SetSaveNotification(checkBox.IsChecked.Value);

      var autoStart = this.Find("IDC_AUTO_START") as Check;
      if (autoStart != null && autoStart.IsChecked != null  ) {
        // The Run key is written only when the choice differs from what is already registered.
        if( autoStart.IsChecked.Value != ConfigData.GetAutoStartReg() )
          ConfigData.SetAutoStartReg(autoStart.IsChecked.Value);
      }

      // Listeners are told after all values are stored, so they read the new settings.
      if (configChangeEvent != null)
        configChangeEvent(sender, e);
        
      Close();
    }




    /// <summary>
    /// Only changes the controls; nothing is stored until Set is pressed, and the save folder is
    /// not reset.
    /// </summary>
    void reset_Commanding(object sender, EventArgs e) {
      
      var checkBox = this.Find("IDC_SAVE_NOTIFICATION") as Check;
      if (checkBox != null) {
        checkBox.IsChecked = ConfigData.GetSaveNotificationDefault();
      }

      var autoStart = this.Find("IDC_AUTO_START") as Check;
      if (autoStart != null) {
        autoStart.IsChecked = ConfigData.GetAutoStartDefault();
      }
    }
 
    #endregion


  }
}

using System;
using System.Diagnostics;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Controls.Manager;

namespace SmartInput.Dlg {
  /// <summary>
  /// About dialog showing the logo, version, folders and licence text.
  /// </summary>
  internal class InfoDlg : Dialog {
    #region event
    public event EventHandler closing;
    #endregion

    private bool disposed;

    public InfoDlg(Engine engine)
        : base(engine, "smartinput_about_dlg.xml"   ) { }
    protected override void Dispose(bool disposing) {
      if (disposed) return;

      if (disposing) UnregisterEvent();

      base.Dispose(disposing);
      disposed = true;
    }
    private void UnregisterEvent() {
      closing = null;
    }
    #region base dialog implement
    protected override void OnClosed() {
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
      {
        var ctrl = this.Find("IDC_Logo") as Label;
        if (null != ctrl) {
          string path = App.Instance.FrameEngine.ControlEngine.ImageManager.
            GetFullPath("ic_infodlg.png", ImageCategory.Images);
          // Without the logo image this returns early, so version, folders and licence text stay
          // unset as well.
          if (string.IsNullOrEmpty(path))
            return;
          ctrl.Image = new Image(this.Engine, path);
        }
      }
      {
        var ctrl = this.Find("IDC_ProductID") as Label;
        if (null != ctrl) {
          string strVersion = App.Instance.FrameEngine.ControlEngine.StringManager.GetString("IDS_ProductVersion", ContainerType.View, false);
          strVersion += " ";
          // Version is a localized label plus the file version of the running executable.
          strVersion += Process.GetCurrentProcess().MainModule.FileVersionInfo.FileVersion;
          ctrl.Caption = strVersion;
        }
      }
      {
        var ctrl = this.Find("IDC_AppFolder") as Edit;
        if (null != ctrl) {
          // Shows the application base directory, not the data folder.
          ctrl.Text = AppDomain.CurrentDomain.BaseDirectory;
        }
      }
      {
        var ctrl = this.Find("IDC_UserDataFolder") as Edit;
        if (null != ctrl) {
          ctrl.Text = ConfigData.GetSavePath();
        }
      }
      {
        var ctrl = this.Find("IDC_CopyrightInfo") as Edit;
        if (null != ctrl) {
          String strCopyrightInfo = "";
          // The licence text depends on whether this is an event trial build.
          if (ProductConfig.isEventTrial()) {
            strCopyrightInfo = App.Instance.FrameEngine.ControlEngine.StringManager.GetString("IDS_UseContractContents_Trial", ContainerType.View, false);
            
          }
          else {
            strCopyrightInfo = App.Instance.FrameEngine.ControlEngine.StringManager.GetString("IDS_UseContractContents_Fullversion", ContainerType.View, false);
          }
          strCopyrightInfo += Environment.NewLine;
          strCopyrightInfo += "Copyright 2017. Drameza Inc. All rights reserved.";

          ctrl.Text = strCopyrightInfo;
        }
      }
    }
    void InitCommanding() {
      DialogButton ctrl = null;
      ctrl = this.Find("IDC_Set") as DialogButton;
      if (null != ctrl) {
        ctrl.Commanding += done_Commanding;
      }
    }
    /// <summary>
    /// Closing raises the closing event through OnClosed.
    /// </summary>
    void done_Commanding(object sender, EventArgs e) {
      Close();
    }
    #endregion
  }
}

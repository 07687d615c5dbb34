// Stand-in for the vendor framework's Framework.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public class Framework
    {
        public virtual bool IsOption(string name) { return options.Contains(name); }
        public virtual void SetOption(string name) { options.Add(name); }
        private readonly HashSet<string> options = new HashSet<string>();
        public virtual string GetPathName(string key) { return ""; }
        public virtual string GetCulture() { return System.Globalization.CultureInfo.CurrentUICulture.Name; }
        public Engine Engine { get; set; }
        public System.Windows.MessageBoxResult WarningMessage(string text, string caption, System.Windows.MessageBoxButton buttons)
        {
            return System.Windows.MessageBox.Show(text, caption, buttons, System.Windows.MessageBoxImage.Warning);
        }
        public int WarningMessage(string text, string caption, int buttons)
        {
            return (int)MessageBox.Show(Engine, text, caption, (MessageBox.ButtonStyle)buttons, MessageBox.IconStyle.Warning);
        }
        public int WarningMessageUsingKey(string id) { return WarningMessageUsingKey(id, null, 0); }
        public int WarningMessageUsingKey(string id, string captionId, int buttons = 4)
        {
            return WarningMessage(Engine.StringManager.GetString(id), captionId == null ? "" : Engine.StringManager.GetString(captionId), buttons);
        }
        public void InfoMessageUsingKey(string id)
        {
            MessageBox.Show(Engine, Engine.StringManager.GetString(id), "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Info);
        }
        private readonly Dictionary<string, string> optionStrings = new Dictionary<string, string>();
        public virtual string GetOptionString(string name) { string value; return optionStrings.TryGetValue(name, out value) ? value : ""; }
        public virtual void SetOptionString(string name, string value, bool save) { optionStrings[name] = value; }
        public virtual bool IsOleServerMode() { return false; }
        // Refreshes the widgets placed in the open frames, through the engine's updater manager (later, when not immediately).
        public virtual void Update(int updateType, bool immediately = true) { if (Engine != null) Engine.UpdaterManager.Update(updateType, immediately ? Hnc.Controls.Views.FrameWindow.UpdatePriority.Sync : Hnc.Controls.Views.FrameWindow.UpdatePriority.Background); }
        public virtual void ExecuteCommand(string commandName, string commandArgs = null) { }
        public void ShowMessageBox(string message, string title, System.Windows.MessageBoxButton button, object owner, int timeout, string checkText) { System.Windows.MessageBox.Show(message, title, button); }
        public virtual void ErrorMessageUsingKey(string id) { MessageBox.Show(Engine, Engine.StringManager.GetString(id), "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Error); }
        public int WarningMessageUsingKey(string id, string captionId, int buttons, object owner, int timeout, string checkText) { return WarningMessageUsingKey(id, captionId, buttons); }
        public bool SplashChanged { get; set; }
        private Action hideSplash;
        private Action restoreSplash;
        public void SettingAppSplashDelegate(Action hide, Action restore) { hideSplash = hide; restoreSplash = restore; }
        public void RemoveAppSplashDelegate() { hideSplash = null; restoreSplash = null; }
        public virtual void LoadService() { }
        public virtual void UnLoadService() { }
        public int WarningMessage(string text, string caption) { return WarningMessage(text, caption, 0); }
        public int WarningMessageUsingKey(string id, string caption, int buttons, string helpFile, int helpId, string checkText) { return WarningMessage(Engine.StringManager.GetString(id), caption, buttons); }
        public int InfoMessage(string text) { return (int)MessageBox.Show(Engine, text, "", MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Info); }
        public int InfoMessageUsingKey(string id, string caption, int buttons, string helpFile, int helpId, string checkText) { return (int)MessageBox.Show(Engine, Engine.StringManager.GetString(id), caption, (MessageBox.ButtonStyle)buttons, MessageBox.IconStyle.Info); }
        public int ErrorMessage(string text) { return ErrorMessage(text, ""); }
        public int ErrorMessage(string text, string caption) { return (int)MessageBox.Show(Engine, text, caption, MessageBox.ButtonStyle.OK, MessageBox.IconStyle.Error); }
        public int ErrorMessage(string text, string caption, int buttons, string helpFile, int helpId, string checkText) { return (int)MessageBox.Show(Engine, text, caption, (MessageBox.ButtonStyle)buttons, MessageBox.IconStyle.Error); }
        public int ErrorMessageUsingKey(string id, string caption, int buttons, string helpFile, int helpId, string checkText) { return ErrorMessage(Engine.StringManager.GetString(id), caption, buttons, helpFile, helpId, checkText); }
        public string GetString(string id) { return Engine.StringManager.GetString(id); }
        private readonly Dictionary<string, int> optionValues = new Dictionary<string, int>();
        public virtual void SetOption(string name, int value) { optionValues[name] = value; if (value != 0) SetOption(name); else options.Remove(name); }
        // The last toast shown (the stand-in has no toast window).
        public string LastToast { get; private set; }
        public virtual void Toast(string text, bool isLong) { LastToast = text; }
        // Runs the site's work at once and completes it (position -2 closes the dialog of that id).
        public virtual void ProgressDlg(int id, string info, string title, int position, Hnc.Controls.ProgressDlg.IProgressEngineSite site, bool isModal) { if (site == null || position == -2) return; site.Id = id; site.Complete(site.Run()); }
        public int InfoMessage(string text, string caption, int buttons, string helpFile, int helpId, string checkText) { return (int)MessageBox.Show(Engine, text, caption, (MessageBox.ButtonStyle)buttons, MessageBox.IconStyle.Info); }
        public virtual int GetOption(string name) { int value; return optionValues.TryGetValue(name, out value) ? value : 0; }
        public virtual bool IsKoKR() { return GetCulture() == "ko-KR"; }
        public int WarningMessage(string text) { return WarningMessage(text, "", 0); }
        public int WarningMessage(string text, string caption, int buttons, string helpFile) { return WarningMessage(text, caption, buttons); }
        public int InfoMessageUsingKey(string id, string caption) { return InfoMessageUsingKey(id, caption, 0); }
        public int InfoMessageUsingKey(string id, string caption, int buttons) { return InfoMessageUsingKey(id, caption, buttons, null, 0, null); }
        public int ErrorMessage(string text, string caption, int buttons, string helpFile) { return ErrorMessage(text, caption, buttons, helpFile, 0, null); }
        // The forms the commands call with the trailing help and check-box arguments left out.
        public int InfoMessage(string text, string caption, int buttons) { return InfoMessage(text, caption, buttons, null, 0, null); }
        public int InfoMessage(string text, string caption, int buttons, string helpFile, int helpId) { return InfoMessage(text, caption, buttons, helpFile, helpId, null); }
        public void ShowMessageBox(string message) { ShowMessageBox(message, Engine.StringManager.AppName, System.Windows.MessageBoxButton.OK, null, 0, null); }
        public int WarningMessageUsingKey(string id, string captionId, int buttons, string helpFile, int helpId) { return WarningMessageUsingKey(id, captionId, buttons, helpFile, helpId, null); }
        public int WarningMessage(string text, string caption, int buttons, object owner, int icon, string helpKey) { return WarningMessage(text, caption, buttons); }
    }
}

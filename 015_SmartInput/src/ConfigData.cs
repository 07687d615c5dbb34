using System;
using System.Linq;
using System.Text;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Reflection;

namespace SmartInput {
  /// <summary>
  /// Settings stored under HKEY_CURRENT_USER; each getter falls back to a fixed default when the
  /// key or value is missing.
  /// </summary>
  public class ConfigData  {


    private const string registryKey = "Software\\\\Hnc\\\\SmartInput\\\\10.0";
    private const string settingKey = "Software\\\\Hnc\\\\SmartInput\\\\10.0\\settings";


    /// <summary>
    /// Registry value holding the window size and state as a binary blob of 8-byte doubles.
    /// </summary>
    private const string windowPos = "WindowPos";

    private const string SmartInputKey = "DramezaSmartInput";
    private const string savePath = "SavePath";
    private const string saveNotification = "SaveNotification";
    private const string autoStart = "AutoStart";
    private const string startWithTrayIcon = "StartWithTrayIcon";
    private const string exitWhenClose = "ExitWhenClose";

    private const bool SaveNotificationDefaultValue = true;
    private const bool AutoStartDefaultValue = false;
    private const bool StartWithTrayIconDefaultValue = true;
    private const bool ExitWhenCloseDefaultValue = false;



    /// <summary>
    /// Returns null when the key or value is missing; trailing bytes beyond a whole multiple of 8
    /// are ignored.
    /// </summary>
    public static double[] GetWindowPos() {
      var key = Registry.CurrentUser.OpenSubKey(registryKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      if (key != null) {
        var helpWInfo = (byte[])key.GetValue(windowPos, null);
        if (helpWInfo != null)
          return Enumerable.Range(0, helpWInfo.Length / 8).Select(offset => BitConverter.ToDouble(helpWInfo, offset * 8)).ToArray();

      }

      return null;
    }
    /// <summary>
    /// Each double becomes 8 bytes, so three values give a 24-byte blob.
    /// </summary>
    public static void SetWindowPos(double[] set ) {
      var key = Registry.CurrentUser.OpenSubKey(registryKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);

      // Creates the key on first save so the write never fails on a missing key.
      if (key == null)
      {
        key = Registry.CurrentUser.CreateSubKey(registryKey);
      }

      var wndLoc = set.SelectMany(value => BitConverter.GetBytes(value)).ToArray();

      key.SetValue(windowPos, wndLoc);
    }


    /// <summary>
    /// The folder stored by SetSavePath, ending with a separator, or the default folder from
    /// Utility when none is stored.
    /// </summary>
    public static string GetSavePath() {
      var key = Registry.CurrentUser.OpenSubKey(registryKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      var path = key == null ? null : key.GetValue(savePath, null) as string;
      if (string.IsNullOrEmpty(path))
        return Utility.getSmartInputFolder();
      return path.TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
    }
    public static void SetSavePath(string set) {
      var key = Registry.CurrentUser.OpenSubKey(registryKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);

      if (key == null)
      {
        key = Registry.CurrentUser.CreateSubKey(registryKey);
      }

      // Null or empty paths are not written, so an existing value is kept.
      if (!string.IsNullOrEmpty(set))
        key.SetValue(savePath, set);
      
    }

    public static bool GetSaveNotification() {
      var key = Registry.CurrentUser.OpenSubKey(settingKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      if (null != key) {
        object obj = key.GetValue(saveNotification, null);
        if (null != obj)
          return Convert.ToBoolean(obj);
      }

      // The same as the default reported by GetSaveNotificationDefault.
      return true;
    }
    public static bool GetSaveNotificationDefault()
    {
      return true;
    }
    public static void SetSaveNotification(bool set) {
      var key = Registry.CurrentUser.OpenSubKey(settingKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      if (key == null)
      {
        key = Registry.CurrentUser.CreateSubKey(settingKey);
      }
      key.SetValue(saveNotification, set);
    }

    public static bool GetAutoStartDefault() {
      return false;
    }
    /// <summary>
    /// Always true; the StartWithTrayIcon value written by SetStartWithTrayIcon is not read back
    /// here.
    /// </summary>
    public static bool GetStartWithTrayIcon() {
      return true;
    }
    public static bool GetStartWithTrayIconDefault() {
      return true;
    }
    public static void SetStartWithTrayIcon(bool set) {
      var key = Registry.CurrentUser.OpenSubKey(settingKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      if (key == null)
      {
        key = Registry.CurrentUser.CreateSubKey(settingKey);
      }
      key.SetValue(startWithTrayIcon, set);

    }


    public static bool GetExitWhenClose() {
      var key = Registry.CurrentUser.OpenSubKey(settingKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      if (null != key) {
        var Obj = key.GetValue(exitWhenClose, null);
        if (null != Obj)
          return Convert.ToBoolean(Obj);
      }

      return false;
    }
    public static bool GetExitWhenCloseDefault() {
      return false;
    }
    public static void SetExitWhenClose(bool set) {
      var key = Registry.CurrentUser.OpenSubKey(settingKey, RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);
      if (key == null)
      {
        key = Registry.CurrentUser.CreateSubKey(settingKey);
      }
      key.SetValue(exitWhenClose, set);

    }


    /// <summary>
    /// Auto start counts as on when any value exists under this name in the per-user Run key,
    /// whatever it contains.
    /// </summary>
    public static bool GetAutoStartReg() {
      var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);

      if (key != null) {
        if (key.GetValue(SmartInputKey, null) != null)
          return true;

      }
      return false;
    }
    public static void SetAutoStartReg(bool set) {
      var key = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run", RegistryKeyPermissionCheck.ReadWriteSubTree, RegistryRights.FullControl);

      // If the Run key cannot be opened, nothing is written and auto start stays unchanged.
      if (key != null) {
        if (set) {
          key.SetValue(SmartInputKey, Assembly.GetExecutingAssembly().Location);
        }
        else {
          // Checked first because DeleteValue throws when the value is absent.
          if (key.GetValue(SmartInputKey, null) != null)
            key.DeleteValue(SmartInputKey);

        }
      }
    }
  }
}

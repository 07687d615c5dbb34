using System;
using System.Globalization;
using Microsoft.Win32;

namespace SmartInput {
  /// <summary>
  /// Trial licence: the first run date is kept under the product key and the trial days are
  /// counted from it.
  /// </summary>
  public class ProductConfig {
    private const string registryKey = "Software\\Hnc\\SmartInput\\10.0";
    private const string executeDate = "ExecuteDate";
    private const string dateFormat = "yyyy-MM-dd";

    private const bool TrialProduct = true;
    public const int TrialDays = 30;
    /// <summary>
    /// The trial notice is shown on start once this few days or fewer remain.
    /// </summary>
    public const int TrialNoticeDays = 7;

    /// <summary>
    /// Stores today as the first run date unless one is already stored.
    /// </summary>
    public static void setExecuteDate() {
      var key = Registry.CurrentUser.CreateSubKey(registryKey);
      if (key.GetValue(executeDate, null) == null)
        key.SetValue(executeDate, DateTime.Today.ToString(dateFormat, CultureInfo.InvariantCulture));
    }

    public static bool isTrialProduct() {
      return TrialProduct;
    }

    public static bool isEventTrial() {
      return TrialProduct;
    }

    /// <summary>
    /// Days left from the first run date; a missing or unreadable date, or a clock set before it,
    /// leaves none.
    /// </summary>
    public static int getRemainDays() {
      var key = Registry.CurrentUser.OpenSubKey(registryKey);
      DateTime firstDate;
      if (key == null || !DateTime.TryParseExact(key.GetValue(executeDate, "") as string, dateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out firstDate))
        return 0;

      int usedDays = (DateTime.Today - firstDate).Days;
      if (usedDays < 0)
        return 0;
      return Math.Max(0, TrialDays - usedDays);
    }

    public static bool isExpired() {
      return getRemainDays() <= 0;
    }

    public static bool isShowTrialDlg() {
      return getRemainDays() <= TrialNoticeDays;
    }
  }
}

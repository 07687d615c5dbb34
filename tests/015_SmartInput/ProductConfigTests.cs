using System;
using Microsoft.Win32;
using SmartInput;
using Xunit;

namespace Suite.Tests.SmartInput
{
    [Collection("SmartInputRegistry")]
    public class ProductConfigTests : IDisposable
    {
        const string Key = "Software\\Hnc\\SmartInput\\10.0";
        readonly object original = Registry.CurrentUser.CreateSubKey(Key).GetValue("ExecuteDate");

        // The machine's own first run date is put back after each test.
        public void Dispose()
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Key);
            if (original != null) key.SetValue("ExecuteDate", original);
            else key.DeleteValue("ExecuteDate", false);
        }

        static void FirstRun(object date)
        {
            Registry.CurrentUser.CreateSubKey(Key).SetValue("ExecuteDate", date);
        }

        static object DaysAgo(int days)
        {
            return DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd");
        }

        [Fact]
        public void SetExecuteDate_KeepsTheFirstRunDate()
        {
            Registry.CurrentUser.CreateSubKey(Key).DeleteValue("ExecuteDate", false);
            ProductConfig.setExecuteDate();
            Assert.Equal(ProductConfig.TrialDays, ProductConfig.getRemainDays());
            Assert.False(ProductConfig.isExpired());

            FirstRun(DaysAgo(10));
            ProductConfig.setExecuteDate();
            Assert.Equal(ProductConfig.TrialDays - 10, ProductConfig.getRemainDays());
            Assert.True(ProductConfig.isTrialProduct());
        }

        [Fact]
        public void Trial_CountsDaysAndExpires()
        {
            FirstRun(DaysAgo(ProductConfig.TrialDays - ProductConfig.TrialNoticeDays - 1));
            Assert.False(ProductConfig.isShowTrialDlg());

            FirstRun(DaysAgo(ProductConfig.TrialDays - ProductConfig.TrialNoticeDays));
            Assert.True(ProductConfig.isShowTrialDlg());
            Assert.False(ProductConfig.isExpired());

            FirstRun(DaysAgo(ProductConfig.TrialDays));
            Assert.True(ProductConfig.isExpired());
        }

        [Fact]
        public void Trial_ClockBeforeFirstRunOrUnreadableDate_IsExpired()
        {
            FirstRun(DaysAgo(-1));
            Assert.True(ProductConfig.isExpired());

            FirstRun("not a date");
            Assert.True(ProductConfig.isExpired());
        }
    }
}

// Stand-in for the vendor framework's LogManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class LogManager
    {
        public bool EnableUsabilityLog { get; set; }
        public bool IsEnableUsabilityLog() { return EnableUsabilityLog; }
        public List<Exception> ExceptionLogs { get; } = new List<Exception>();
        public void SaveExceptionLog(Exception e) { ExceptionLogs.Add(e); }
        public void SaveExceptionLog(System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e) { SaveExceptionLog(e.Exception); }
    }
}

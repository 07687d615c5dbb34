using System.Diagnostics;

namespace Talretec.UpdateService
{
    /// <summary>
    /// Writes the trace of the service and the tray to the debug output.
    /// </summary>
    public static class DebugWriter
    {
        public static void WriteLine(string message)
        {
            Debug.WriteLine(message);
        }
    }
}

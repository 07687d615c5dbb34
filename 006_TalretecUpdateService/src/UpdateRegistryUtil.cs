using Microsoft.Win32;

namespace Talretec.UpdateService
{
    /// <summary>
    /// Opens the machine keys the service and the tray share; a writable key is created when
    /// missing, a read-only one is null when missing.
    /// </summary>
    public static class UpdateRegistryUtil
    {
        private const string UpdateKeyPath = @"SOFTWARE\Talretec\Update";
        private const string UpdateNeoKeyPath = @"SOFTWARE\Talretec\UpdateNeo";
        private const string StartupKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        public static RegistryKey OpenUpdateRegistry(bool writable)
        {
            return Open(UpdateKeyPath, writable);
        }

        public static RegistryKey OpenUpdateNeoRegistry(bool writable)
        {
            return Open(UpdateNeoKeyPath, writable);
        }

        public static RegistryKey OpenStartupRegistry(bool writable)
        {
            return Open(StartupKeyPath, writable);
        }

        private static RegistryKey Open(string path, bool writable)
        {
            return writable ? Registry.LocalMachine.CreateSubKey(path) : Registry.LocalMachine.OpenSubKey(path, false);
        }
    }
}

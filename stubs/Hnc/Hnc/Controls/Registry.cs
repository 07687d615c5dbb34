// Stand-in for the vendor framework's Registry: reads values under one registry key.
namespace Hnc.Controls
{
    public class Registry
    {
        public Registry(string keyPath) { KeyPath = keyPath; }

        public string KeyPath { get; private set; }
        public bool IsValid() { using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath)) return key != null; }
        public object GetValue(string name) { using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(KeyPath)) return key == null ? null : key.GetValue(name); }
    }
}

// Stand-in for the vendor framework's OSUtil (window message filter, command line hand-off to the running copy).
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace Hnc.Util
{
    public static class OSUtil
    {
        private static MemoryMappedFile commandLineFile;

        [DllImport("user32.dll")]
        private static extern bool ChangeWindowMessageFilter(uint msg, uint flag);

        public static uint AddUACWindowMessageFilter(uint msg)
        {
            ChangeWindowMessageFilter(msg, 1);
            return msg;
        }

        // The running copy opens "<app>_<version>_<threadId>" and reads the arguments, one per line.
        public static void CreateOpenMemoryMappedFile(string appName, string versionName, string[] commandline, ref long threadId)
        {
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(string.Join("\n", commandline));
            commandLineFile = MemoryMappedFile.CreateOrOpen(appName + "_" + versionName + "_" + threadId, bytes.Length + 4);
            using (BinaryWriter writer = new BinaryWriter(commandLineFile.CreateViewStream()))
            {
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
        }
        // True when a mutex of that name already exists (another copy runs); the opened mutex is handed back.
        public static bool OpenMutex(string name, ref System.Threading.Mutex mutex) { try { mutex = System.Threading.Mutex.OpenExisting(name); return true; } catch (System.Threading.WaitHandleCannotBeOpenedException) { return false; } }
        // Reads the arguments another copy left by CreateOpenMemoryMappedFile, or null when there are none.
        public static string[] ReadOpenMemoryMappedFile(string appName, string versionName, long threadId) { try { using (MemoryMappedFile file = MemoryMappedFile.OpenExisting(appName + "_" + versionName + "_" + threadId)) using (BinaryReader reader = new BinaryReader(file.CreateViewStream())) { int length = reader.ReadInt32(); return System.Text.Encoding.Unicode.GetString(reader.ReadBytes(length)).Split('\n'); } } catch (IOException) { return null; } }
    }
}

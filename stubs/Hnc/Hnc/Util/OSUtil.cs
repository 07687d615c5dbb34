// Stand-in for the vendor framework's OSUtil (window message filter, command line hand-off to the running copy).
using System;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Runtime.InteropServices;

namespace Hnc.Util
{
    public static class OSUtil
    {
        [DllImport("user32.dll")]
        private static extern bool ChangeWindowMessageFilter(uint msg, uint flag);

        public static uint AddUACWindowMessageFilter(uint msg)
        {
            ChangeWindowMessageFilter(msg, 1);
            return msg;
        }

        // The running copy opens "<app>_<version>_<threadId>" and reads the arguments, one per line. The map is backed by a
        // file in the temp folder, so it outlasts the copy that wrote it (which exits right after posting its message).
        private static string CommandLinePath(string appName, string versionName, long threadId) { return Path.Combine(Path.GetTempPath(), appName + "_" + versionName + "_" + threadId); }
        public static void CreateOpenMemoryMappedFile(string appName, string versionName, string[] commandline, ref long threadId)
        {
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(string.Join("\n", commandline));
            using (MemoryMappedFile commandLineFile = MemoryMappedFile.CreateFromFile(CommandLinePath(appName, versionName, threadId), FileMode.Create, null, bytes.Length + 4))
            using (BinaryWriter writer = new BinaryWriter(commandLineFile.CreateViewStream()))
            {
                writer.Write(bytes.Length);
                writer.Write(bytes);
            }
        }
        // True when another copy holds a mutex of that name (the opened mutex is handed back). Otherwise this copy creates
        // and holds it (handed back), and its later calls for that name answer false.
        private static readonly System.Collections.Generic.HashSet<string> createdMutexNames = new System.Collections.Generic.HashSet<string>();
        public static bool OpenMutex(string name, ref System.Threading.Mutex mutex)
        {
            if (createdMutexNames.Contains(name))
                return false;
            bool isCreated;
            mutex = new System.Threading.Mutex(true, name, out isCreated);
            if (isCreated)
                createdMutexNames.Add(name);
            return !isCreated;
        }
        // Reads the arguments another copy left by CreateOpenMemoryMappedFile, or null when there are none.
        public static string[] ReadOpenMemoryMappedFile(string appName, string versionName, long threadId)
        {
            string path = CommandLinePath(appName, versionName, threadId);
            try { using (MemoryMappedFile file = MemoryMappedFile.CreateFromFile(path, FileMode.Open)) using (BinaryReader reader = new BinaryReader(file.CreateViewStream())) { int length = reader.ReadInt32(); return System.Text.Encoding.Unicode.GetString(reader.ReadBytes(length)).Split('\n'); } }
            catch (IOException) { return null; }
            finally { File.Delete(path); }
        }
    }
}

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
    }
}

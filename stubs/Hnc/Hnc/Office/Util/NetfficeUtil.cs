// Stand-in for the vendor framework's NetfficeUtil (whether the cloud document space is offered; no cloud service here).
namespace Hnc.Office.Util
{
    public static class NetfficeUtil
    {
        public static bool IsVisibleDramezaSpace(Hnc.Controls.Framework framework) { return false; }
        public static System.Collections.Generic.List<string> UnlockedFiles { get; } = new System.Collections.Generic.List<string>();
        public static void FileUnlock(Hnc.Controls.Engine engine, string filePath) { UnlockedFiles.Add(filePath); }
    }
}

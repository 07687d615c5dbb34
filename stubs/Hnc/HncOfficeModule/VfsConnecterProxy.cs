// Stand-in for the native office module's VfsConnecterProxy: fetches a web document to a local file; no web store answers here.
namespace HncOfficeModule
{
    public static class VfsConnecterProxy
    {
        public static string GetTempFilePath(string webPath) { return null; }
    }
}

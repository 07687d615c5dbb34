// Stand-in for the native office module's ClipartUtilProxy: builds the clip-art keyword index; no clip-art index ships here.
namespace HncOfficeModule
{
    public static class ClipartUtilProxy
    {
        public static bool InitKeySearch(int type) { return false; }
    }
}

// Stand-in for the native engine module's HslWSUserCatalog (a workspace pane's model of the document).
namespace HslAppModule
{
    public class HslWSUserCatalog
    {
        private readonly object nativeBase;

        public HslWSUserCatalog(object nativeBase, int hashCode = 0)
        {
            this.nativeBase = nativeBase;
        }

        public uint GetUserCatalogGroupCount(bool p0) { return default(uint); }
        public string GetUserCatalogGroupName(uint p0) { return default(string); }
        public int GetUserCatalogItemCount(uint p0) { return default(int); }
        public string GetUserCatalogItemName(uint p0, uint p1) { return default(string); }
        public int GetUserCatalogStartImageNo(uint p0) { return default(int); }
        public int GetUserCatalogOpenStatus(uint p0) { return default(int); }
    }
}

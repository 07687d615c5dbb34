// Stand-in for the native office module's AddonActionManagerProxy (action ids of installed add-ons; none are installed here).
namespace HncOfficeModule
{
    public static class AddonActionManagerProxy
    {
        public const int AddonActionIdStart = 0xF000;

        public static int GetActionId(string aid) { return 0; }
        public static int GetAddonActionIdStart() { return AddonActionIdStart; }
    }
}

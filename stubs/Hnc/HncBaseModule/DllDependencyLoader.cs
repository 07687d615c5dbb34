// Stand-in for HncBaseModule.DllDependencyLoader, the native loader of the suite's shared libraries; there are none to load here.
namespace HncBaseModule
{
    public static class DllDependencyLoader
    {
        public static bool IsInitialized { get; private set; }

        public static void InitDependencyLoader() { IsInitialized = true; }

        public static bool LoadAllReservedDll() { return IsInitialized; }

        public static void ExitDependencyLoader() { IsInitialized = false; }
    }
}

// Stand-in for the native office module's AddonManagerUtilProxy (installed add-on modules; none are installed here).
namespace HncOfficeModule
{
    public static class AddonManagerUtilProxy
    {
        public static uint GetEnabledModuleCount(AddonModuleProgramType programType) { return 0; }
    }
}

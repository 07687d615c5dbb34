// Stand-in for the native office module's AddonModuleProgramType.
namespace HncOfficeModule
{
    public enum AddonModuleProgramType
    {
        HSHOW = 1,
    }
}

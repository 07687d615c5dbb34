// Stand-in for the engine module's LabelCommandId: ids of the gallery group labels.
namespace HslAppModule
{
    public enum LabelCommandId
    {
        IDC_CurrentThemeGroup,
        IDC_DefaultThemeGroup,
        IDC_UserThemeGroup,
    }
}

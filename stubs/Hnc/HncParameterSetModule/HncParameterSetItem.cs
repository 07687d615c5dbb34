// Stand-in for the vendor parameter-set module's HncParameterSetItem (item ids of the show-theme set).
namespace HncParameterSetModule
{
    public enum HncParameterSetItem
    {
        HNC_SI_ShowThemeThemeType = 1,
        HNC_SI_ShowThemeThemeSkinID,
        HNC_SI_ShowThemeThemeTransitionIndex,
        HNC_SI_ShowThemeThemeTransitionType,
        HNC_SI_ShowThemeThemeSetTransMove,
        HNC_SI_ShowThemeThemeSetUseInterval,
        HNC_SI_ShowThemeThemeInterval,
        HNC_SI_ShowThemeThemeAttributeID,
        HNC_SI_ShowThemeThemeSpeed,
        HNC_SI_ShowThemeThemeSoundIndex,
        HNC_SI_ShowThemeThemeSetUseLoop,
        HNC_SI_ShowThemeThemeSoundFilePath,
        HNC_SI_ShowThemeThemeCustomPath,
    }
}

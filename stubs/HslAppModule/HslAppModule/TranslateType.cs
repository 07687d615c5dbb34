// Stand-in for the engine module's TranslateType: what the translator translates.
namespace HslAppModule
{
    public enum TranslateType
    {
        Type_Auto,
        Type_SelectText,
        Type_SelectShape,
        Type_PartialPage,
    }
}

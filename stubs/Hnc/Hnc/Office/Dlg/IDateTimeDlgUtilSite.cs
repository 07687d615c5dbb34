// Stand-in for the vendor office framework's IDateTimeDlgUtilSite (the app's locale tables for date/time fields).
namespace Hnc.Office.Dlg
{
    public interface IDateTimeDlgUtilSite
    {
        int GetDefaultLocale();
        int GetLocale(int selectedIndex);
        int GetSelectedIndex(int locale);
        int GetDateType(int locale);
        string[] GetDateTimeString(int locale, int calType);
        void UpdateCalTypeCombo(int locale, Hnc.Controls.Widgets.Combo calTypeCombo, Hnc.Controls.Engine engine);
        string GetLanguageName(int locale, Hnc.Controls.Engine engine);
    }
}

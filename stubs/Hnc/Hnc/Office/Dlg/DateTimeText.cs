// Stand-in for the vendor office framework's DateTimeText dialog: the language, calendar and format of the date and time
// inserted as text, from the app's locale tables (its IDateTimeDlgUtilSite).
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncHFModule;

namespace Hnc.Office.Dlg
{
    public class DateTimeText : ParameterSetDlg
    {
        public DateTimeText(Engine engine) : base(engine, "common_datetime_text_dlg.xml") { }
        public IDateTimeDlgUtilSite DateTimeDlgUtilSite { get; set; }
        private Combo language;
        private Combo calendar;
        private List format;

        // The languages are the site's, in its combo order; the chosen language gives the calendars, and the language and
        // calendar the formats (the current date and time in each). The check box is the control type (updated automatically).
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            Binder.BindCheck(Find("IDC_AutoUpdate", true) as ICheckable, Set, eHFDateTimeDlgSetID.HF_DATETIME_CONTROL_TYPE);
            language = Find("IDC_Language", true) as Combo;
            calendar = Find("IDC_Calendar", true) as Combo;
            format = Find("IDC_Format", true) as List;
            if (DateTimeDlgUtilSite == null || language == null || calendar == null || format == null)
                return;
            for (int i = 0; DateTimeDlgUtilSite.GetSelectedIndex(DateTimeDlgUtilSite.GetLocale(i)) == i; i++)
                language.AddItem(new Data(DateTimeDlgUtilSite.GetLanguageName(DateTimeDlgUtilSite.GetLocale(i), Engine)));
            int locale = Set.ItemExist(eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE) ? Set.GetInt(eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE) : DateTimeDlgUtilSite.GetDefaultLocale();
            language.Commanding += (sender, e) =>
            {
                Set.SetInt(eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE, 4, DateTimeDlgUtilSite.GetLocale(language.SelectedIndex));
                calendar.RemoveAll();
                DateTimeDlgUtilSite.UpdateCalTypeCombo(Set.GetInt(eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE), calendar, Engine);
                // The site chooses the calendar before it adds the items: chosen again, the combo shows it.
                calendar.SelectedIndex = calendar.SelectedIndex;
            };
            calendar.Commanding += (sender, e) =>
            {
                Set.SetInt(eHFDateTimeDlgSetID.HF_DATETIME_CALENDAR, 4, calendar.SelectedIndex);
                format.RemoveAll();
                foreach (string text in DateTimeDlgUtilSite.GetDateTimeString(Set.GetInt(eHFDateTimeDlgSetID.HF_DATETIME_LANGUAGE), calendar.SelectedIndex) ?? new string[0])
                    format.AddItem(new Data(text));
                int index = (int)Set.GetUInt(eHFDateTimeDlgSetID.HF_DATETIME_FORMAT_INDEX);
                format.SelectedIndex = index < format.ItemsCount ? index : 0;
            };
            format.Commanding += (sender, e) => Set.SetUInt(eHFDateTimeDlgSetID.HF_DATETIME_FORMAT_INDEX, 6, (uint)format.SelectedIndex);
            language.SelectedIndex = DateTimeDlgUtilSite.GetSelectedIndex(locale);
        }
    }
}

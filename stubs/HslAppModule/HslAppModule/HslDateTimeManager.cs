// Stand-in for the native engine module's HslDateTimeManager (today's date and time in a culture's field formats).
namespace HslAppModule
{
    public class HslDateTimeManager
    {
        public string[] GetDateTimeStrings(string cultureName, int calType)
        {
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo(cultureName);
            System.DateTime now = System.DateTime.Now;
            System.Collections.Generic.List<string> strings = new System.Collections.Generic.List<string>();
            foreach (string pattern in culture.DateTimeFormat.GetAllDateTimePatterns())
            {
                string text = now.ToString(pattern, culture);
                if (!strings.Contains(text))
                    strings.Add(text);
            }
            return strings.ToArray();
        }
    }
}

/*
 * Locale helpers for the date-and-time dialog, written as fixed switch tables keyed by LANGID
 * values. GetDefaultLocale turns the framework culture name into an id, and GetSelectedIndex and
 * GetLocale convert between ids and the 16 positions of the language combo. GetDateType,
 * GetDateTimeString and GetLanguageName map an id to a date format, formatted strings and a
 * localized language name. UpdateCalTypeCombo fills the calendar combo with the calendars offered
 * for an id. Unrecognized input in the other methods falls back to the 1042 entry;
 * UpdateCalTypeCombo then offers only its first item.
 */
#region using

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using Hnc.Office.Controls;
using Hnc.Office.Dlg;

using HslAppModule;

#endregion

namespace Hsl.Dlg
{
    /// <summary>
    /// Holds no fields. Each result depends only on the arguments, plus the framework culture for
    /// GetDefaultLocale and the engine's strings for the name and calendar lookups.
    /// </summary>
    public class HslDateTimeDlgUtil : IDateTimeDlgUtilSite
    {
        #region 重写的方法
        // <summary>
        // 获得当前locale 
        // </summary>
        // <returns>返回当前语言环境</returns>
        public int GetDefaultLocale()
        {
            // 获取系统语言设置
            string langName = HslApp.Framework.GetCulture();

            // 获取语言版本
            switch (langName)
            {
                case "ko-KR":
                    return 1042; // LANGID const

                case "en-US":
                    return 1033; // LANGID const

                case "ja-JP":
                    return 1041; // LANGID const

                case "zh-CN":
                    return 2052; // LANGID const

                case "zh-TW":
                    return 1028; // LANGID const

                case "ar-SA":
                    return 1025; // LANGID const

                case "de-DE":
                    return 1031; // LANGID const

                case "pt-BR":
                    return 1046; // LANGID const
                    
                // Both of these culture names share id 3082, so converting back later yields
                // "es-ES" for either.
                case "es-ES":
                case "es-XL":
                    return 3082; // LANGID const

                case "ru-RU":
                    return 1049; // LANGID const

                case "fa-IR":
                    return 1065; // LANGID const

                case "nl-NL":
                    return 1043; // LANGID const

                case "fr-FR":
                    return 1036; // LANGID const

                case "en-GB":
                    return 2057; // LANGID const

                case "it-IT":
                    return 1040; // LANGID const

                case "pl-PL":
                    return 1045; // LANGID const

                case "vi-VN":
                    return 1066; // LANGID const

                // Cultures not listed above, and a null name, land here.
                default:
                    return 1042; // LANGID const
            }
        }

        // <summary>
        // 得到当前选中的语言名称
        // </summary>
        // <param name="selectedIndex">当前语言相对于Combo选项项的位置</param>
        // <returns>返回当前语言名称</returns>
        public int GetLocale(int selectedIndex)
        {
            // Converts a language-combo position to its id. Positions 0-15 are the exact inverse
            // of GetSelectedIndex: 3 gives 2052, and GetSelectedIndex(2052) gives 3 back. Both
            // tables must be changed together if the combo order changes.
            int locale = 0;

            switch (selectedIndex)
            {
                case 0:
                    locale = 1042; // KLAngKor_Locale const
                    break;
                case 1:
                    locale = 1033; // KLANG_ENGLISH const
                    break;
                case 2:
                    locale = 1041; // KLAngJapn_Locale const
                    break;
                case 3:
                    locale = 2052; // KLAngCHS_Locale const
                    break;
                case 4:
                    locale = 1028; // KLAngCHT_Locale const
                    break;
                case 5:
                    locale = 1025; // KLAngArab_Locale const
                    break;
                case 6:
                    locale = 1031; // KLAngGerm_Locale const
                    break;
                case 7:
                    locale = 1046; // KLAngPortBrazil_Locale const
                    break;
                case 8:
                    locale = 3082; // KLAngSpan_Locale const
                    break;
                case 9:
                    locale = 1049; // KLAngRussian_Locale const
                    break;
                case 10:
                    locale = 1043; // KLAngDutc_Locale const
                    break;
                case 11:
                    locale = 1036; // KLAngFranc_Locale const
                    break;
                case 12:
                    locale = 2057; // KLAngBritish_Locale const
                    break;
                case 13:
                    locale = 1040; // KLAngItal_Locale const
                    break;
                case 14:
                    locale = 1045; // KLAngPolish_Locale const
                    break;
                case 15:
                    locale = 1066; // KLAngViet_Locale const
                    break;

                // Negative or out-of-range positions, such as -1 for no selection, return 1042.
                default:
                    locale = 1042; // KLAngKor_Locale const
                    break;
            }

            return locale;
        }

        // <summary>
        // 得到当前Locale相对于语言选项列表Combo的位置
		// 显示日期和时间对话框的初始化
        // </summary>
		// <param name="locale">当前语言</param>
        // <returns>返回当前语言环境相对于语言选项列表的位置</returns>
        public int GetSelectedIndex(int locale)
        {
            // Starts at -1, but every path assigns a value, so the result is always between 0 and
            // 15.
            int selectedIndex = -1;
            switch (locale)
            {
                case 1042://KLAngKor_Locale
                    selectedIndex = 0;	// 韩文写在第0位
                    break;
                case 1033://KLANG_ENGLISH
                    selectedIndex = 1;	// 英文写在第1位
                    break;
                case 1041://KLAngJapn_Locale
                    selectedIndex = 2;	// 日文写在第2位
                    break;
                case 2052://KLAngCHS_Locale
                    selectedIndex = 3;	// 中文写在第3位
                    break;
                case 1028://KLAngCHT_Locale
                    selectedIndex = 4;	// 繁中文写在第4位
                    break;
                case 1025://KLAngArab_Locale
                    selectedIndex = 5;	// 阿拉伯文写在第5位
                    break;
                case 1031://KLAngGerm_Locale
                    selectedIndex = 6;	// 德文写在第6位
                    break;
                case 1046://KLAngPortBrazil_Locale
                    selectedIndex = 7;	// 葡萄牙文写在第7位
                    break;
                // 1034 and 3082 both select position 8, so GetLocale(GetSelectedIndex(1034))
                // returns 3082, not 1034.
                case 1034://KLAngPortPortugal_Locale
                case 3082://KLAngSpan_Locale
                    selectedIndex = 8;	// 西班牙文写在第8位
                    break;
                case 1049://KLAngRussian_Locale
                    selectedIndex = 9;	// 俄文写在第9位
                    break;
                case 1043://KLAngDutc_Locale
                    selectedIndex = 10;	// 荷兰文写在第10位
                    break;
                case 1036://KLAngFranc_Locale
                    selectedIndex = 11;	// 法文写在第11位
                    break;
                case 2057://KLAngBritish_Locale
                    selectedIndex = 12;	// 英语(Great Britain)写在第12位
                    break;
                case 1040://KLAngItal_Locale
                    selectedIndex = 13;	// 意大利文写在第13位
                    break;
                case 1045://KLAngPolish_Locale
                    selectedIndex = 14;	// 波兰语写在第14位
                    break;
                case 1066://KLAngViet_Locale
                    selectedIndex = 15;	// 越南文写在第15位
                    break;
                // Unlisted ids, including any that GetLocale never produces, map to position 0.
                default:
                    selectedIndex = 0;
                    break;
            }

            return selectedIndex;
        }

        // <summary>
        // 得到日期格式类型
        // </summary>
		// <param name="locale">Locale</param>
        // <returns>返回日期格式</returns>
        public int GetDateType(int locale)
        {
            // Returns the integer value of the first format variant in each language's DateType
            // family. The -1 start is never returned, because the default branch also assigns.
            int eType = -1;
            switch (locale)
            {
                case 1042://KLAngKor_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_K1_Type;
                    break;

                case 1033://KLANG_ENGLISH
                    eType = (int)HSLDateTimeManager.DateType.HSL_E1_Type;
                    break;
 
                case 1041://KLAngJapn_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_J1_Type;
                    break;

                case 2052://KLAngCHS_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_C1_Type;
                    break;

                case 1028://KLAngCHT_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_T1_Type;
                    break;

                case 1025://KLAngArab_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_A1_Type;
                    break;

                case 1031://KLAngGerm_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_G1_Type;
                    break;

                case 1046://KLAngPortBrazil_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_PB1_Type;
                    break;

                // 1034 shares the S1 format with 3082.
                case 1034://KLAngPortPortugal_Locale
                case 3082://KLAngSpan_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_S1_Type;
                    break;

                case 1049://KLAngRussian_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_R1_Type;
                    break;

                // 1065 is handled here, in the next two methods and in GetDefaultLocale, but has
                // no case in GetLocale or GetSelectedIndex.
                case 1065://KLAngFar_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_FR1_Type;
                    break;

                case 1043://KLAngDutc_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_DT1_Type;
                    break;

                case 1036://KLAngFranc_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_F1_Type;
                    break;

                case 2057://KLAngBritish_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_B1_Type;
                    break;

                case 1040://KLAngItal_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_I1_Type;
                    break;

                case 1045://KLAngPolish_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_P1_Type;
                    break;

                case 1066://KLAngViet_Locale
                    eType = (int)HSLDateTimeManager.DateType.HSL_V1_Type;
                    break;

                // Unlisted ids use the same K1 format as 1042.
                default:
                    eType = (int)HSLDateTimeManager.DateType.HSL_K1_Type;
                    break;
            }

            return eType; 
        }

        // <summary>
        // 得到指定Locale的日期和时间
        // </summary>
        // <param name="locale">指定的Locale</param>
        // <param name="calType">历法类型</param>
        // <returns>返回Array类型的日期</returns>
        public string[] GetDateTimeString(int locale, int calType)
        {
            // Creates a new manager on every call, maps the id to a culture name and passes the
            // calendar type through unchanged. The table is mostly the reverse of
            // GetDefaultLocale: 1033 becomes "en-US", and 3082 from "es-XL" comes back as "es-ES".
            HslDateTimeManager hslDateTimeMgr = new HslDateTimeManager();
            if (null == hslDateTimeMgr )
            {
                return null;
            }

            string[] dateTimeStrings = null;
            switch (locale)
            {
                case 1042://KLAngKor_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("ko-KR", calType);
                    break;

                case 1033://KLANG_ENGLISH
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("en-US", calType);
                    break;
 
                case 1041://KLAngJapn_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("ja-JP", calType);
                    break;

                case 2052://KLAngCHS_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("zh-CN", calType);
                    break;

                case 1028://KLAngCHT_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("zh-TW", calType);
                    break;

                case 1025://KLAngArab_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("ar-SA", calType);
                    break;

                case 1031://KLAngGerm_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("de-DE", calType);
                    break;

                case 1046://KLAngPortBrazil_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("pt-BR", calType);
                    break;

                // 1034 also formats with "es-ES", matching its shared position and date type.
                case 1034://KLAngPortPortugal_Locale
                case 3082://KLAngSpan_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("es-ES", calType);
                    break;

                case 1049://KLAngRussian_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("ru-RU", calType);
                    break;

                case 1065://KLAngFar_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("fa-IR", calType);
                    break;

                case 1043://KLAngDutc_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("nl-NL", calType);
                    break;

                case 1036://KLAngFranc_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("fr-FR", calType);
                    break;

                case 2057://KLAngBritish_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("en-GB", calType);
                    break;

                case 1040://KLAngItal_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("it-IT", calType);
                    break;

                case 1045://KLAngPolish_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("pl-PL", calType);
                    break;

                case 1066://KLAngViet_Locale
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("vi-VN", calType);
                    break;

                // Unlisted ids format with "ko-KR", like 1042.
                default:
                    dateTimeStrings = hslDateTimeMgr.GetDateTimeStrings("ko-KR", calType);
                    break;
            }

            return dateTimeStrings;
        }

        // <summary>
        // 得到指定locale的语言名称
        // </summary>
		// <param name="locale">Locale</param>
        // <param name="engine">Engine对象</param>
        // <returns>返回对应语言的名称</returns>
        public string GetLanguageName(int locale, Engine engine)
        {
            // Looks up the display name in the engine's string manager by resource key, so engine
            // must be non-null on every path. The id-to-key table follows the same grouping as
            // GetDateType, with 1034 and 3082 both shown as IDS_LANG_SPA.
            string lanuageName = string.Empty;
            switch (locale)
            {
                case 1042://KLAngKor_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_KOR", false);
                    break;

                case 1033://KLANG_ENGLISH
                    lanuageName = engine.StringManager.GetString("IDS_LANG_ENU", false);
                    break;
 
                case 1041://KLAngJapn_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_JPN", false);
                    break;

                case 2052://KLAngCHS_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_CHS", false);
                    break;

                case 1028://KLAngCHT_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_CHT", false);
                    break;

                case 1025://KLAngArab_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_ARA", false);
                    break;

                case 1031://KLAngGerm_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_DEU", false);
                    break;

                case 1046://KLAngPortBrazil_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_PTB", false);
                    break;

                case 1034://KLAngPortPortugal_Locale
                case 3082://KLAngSpan_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_SPA", false);
                    break;

                case 1049://KLAngRussian_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_RUS", false);
                    break;

                case 1065://KLAngFar_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_FAR", false);
                    break;

                case 1043://KLAngDutc_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_NLD", false);
                    break;

                case 1036://KLAngFranc_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_FRA", false);
                    break;

                case 2057://KLAngBritish_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_ENG", false);
                    break;

                case 1040://KLAngItal_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_ITA", false);
                    break;

                case 1045://KLAngPolish_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_POL", false);
                    break;

                case 1066://KLAngViet_Locale
                    lanuageName = engine.StringManager.GetString("IDS_LANG_VIE", false);
                    break;

                // Unlisted ids show the IDS_LANG_KOR name.
                default:
                    lanuageName = engine.StringManager.GetString("IDS_LANG_KOR", false);
                    break;
            }

            return lanuageName;
        }

        // <summary>
        // 更新历法类型的选择
        // </summary>
		// <param name="locale">当前语言</param>
        // <param name="calTypeCombo">历法类型选择Combo</param>
        // <param name="engine">Engine对象</param>
        public void UpdateCalTypeCombo(int locale, Combo calTypeCombo, Engine engine)
        {
            // Selection is reset to 0 before any item is added. The IDS_HeaderfooterDominical
            // entry is always added first, so index 0 refers to it for every id. Items are only
            // appended here; existing items are not removed.
            calTypeCombo.SelectedIndex = 0;
            calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterDominical", false), null, null));

            switch (locale)
            {
                // For 1025 the combo ends with three items, and index 1, the
                // IDS_HeaderfooterAraEra entry, is preselected.
                case 1025://KLAngArab_Locale
                    calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterAraEra",	  false), null, null));
                    calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterAraUmal",	  false), null, null));
                    calTypeCombo.SelectedIndex = 1;
                    break;
                
                // 1041 and 1028 each add one era entry, giving two items with index 0 still
                // selected.
                case 1041://KLAngJapn_Locale
                    calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterJapanEra",	  false), null, null));
                    break;
                
                case 1028://KLAngCHT_Locale
                    calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterChinaEra",	  false), null, null));
                    break;

                // 1042 adds two entries, for three items in all. Any other id keeps only the first
                // item, at index 0.
                case 1042://KLAngKor_Locale
                    calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterKoreaLunisolar", false), null, null));
                    calTypeCombo.AddItem(new Hnc.Controls.Data(engine.StringManager.GetString("IDS_HeaderfooterKoreaEra",		false), null, null));
                    break;
            }
        }
        #endregion
    }
}

/*
 * Looks up localized display names for theme skins, transition types and transition attributes.
 * Each method maps an integer index through a table in HslTransitionDef to a string key, then
 * resolves that key with HslApp.StringManager. An index with no table entry yields an empty
 * string.
 */
using HslAppModule;

using Hsl.Define;

namespace Hsl.Util
{
    public sealed class HslTransitionUtil
    {
        public static string[] GetThemeSkinNames()
        {
            HslThemeShowHelper helper = new HslThemeShowHelper();

            int count = helper.GetThemeSkinCount();
            // The array length comes from the helper's skin count, not from the size of the name
            // table, so indices missing from the table still get a slot.
            string[] names = new string[count];

            for (int i = 0; i < count; i++)
            {
                string strName = "";

                if (HslTransitionDef.themeShowSkinListMap.TryGetValue(i, out strName))
                {
                    strName = HslApp.StringManager.GetString(strName, false);
                }

                // Falls back to an empty string if the lookup leaves strName null.
                names[i] = strName ?? "";
            }

            return names;
        }

        public static string GetExtTransitionTypeName(int index)
        {
            string strName = "";

            if (HslTransitionDef.transitionListMap.TryGetValue(index, out strName))
            {
                strName = HslApp.StringManager.GetString(strName, false);
            }
            else
            {
                strName = "";
            }

            return strName;
        }

        public static string GetAttributeName(int transitionID, int attributeID)
        {
            string strName = "";

            if (HslTransitionDef.attributeListMap.TryGetValue(attributeID, out strName))
            {
                strName = HslApp.StringManager.GetString(strName, false);
            }
            else
            {
                strName = "";
            }

            return strName;
        }
    }
}

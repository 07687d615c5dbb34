// Stand-in for the vendor framework's CultureFontManager (fonts per culture); gives the installed font family of a name, or null.
using System.Linq;
using System.Windows.Media;

namespace Hnc.Office.Controls
{
    public class CultureFontManager
    {
        public FontFamily GetFontFamily(string familyName)
        {
            return Fonts.SystemFontFamilies.FirstOrDefault(f => f.Source == familyName);
        }
        public bool IsInitialized { get; private set; }
        public void InitInternal() { IsInitialized = true; }
    }
}

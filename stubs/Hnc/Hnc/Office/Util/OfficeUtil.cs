// Stand-in for the vendor office utilities' OfficeUtil: opens the product's help and web pages (no product site here; the last page asked for is kept).
using Hnc.Controls;

namespace Hnc.Office.Util
{
    public static class OfficeUtil
    {
        public static string LastPage { get; private set; }

        public static void DoHelp(Engine engine) { LastPage = "Help"; }
        public static void DoOnline(Engine engine) { LastPage = "Online"; }
        public static void DoHomepage(Engine engine) { LastPage = "Homepage"; }
        public static void DoBuyProduct(Engine engine) { LastPage = "BuyProduct"; }
        public static void DoMyPageMeltevan(Engine engine) { LastPage = "MyPage"; }
        public static void DoUserFeedback(Engine engine, string webSite) { LastPage = "UserFeedback " + webSite; }
        public static void DoBugBoard(Engine engine, string url) { LastPage = url; }
    }
}

// Stand-in for the vendor framework's HelpUtil; opens the help page the frame engine was started with, if any.
using System.Diagnostics;

namespace Hnc.Controls
{
    public static class HelpUtil
    {
        public static string HelpMainUrl { get; set; }

        public static void DoHelp(Engine engine, string topic, string param)
        {
            if (!string.IsNullOrEmpty(HelpMainUrl))
                Process.Start(HelpMainUrl);
        }
        public static void DoDlgHelp(Engine engine, string relativeHelp, string param1, string param2) { DoHelp(engine, relativeHelp, param1); }
        public static EnableWebState CheckEnableWeb(object controlEngine, object arg1, string arg2, string arg3) { return default(EnableWebState); }
        public static EnableWebState CheckEnableWeb(object controlEngine, object arg1, string arg2, string arg3, bool arg4) { return default(EnableWebState); }
    }
}

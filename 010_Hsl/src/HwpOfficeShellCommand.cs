using Talretec.Static;

namespace Hsl
{
    /// <summary>
    /// Shell command ids that HslApp processes, in the parser's vocabulary (HslCommandParser.HslShellCommand).
    /// </summary>
    public static class HwpOfficeShellCommand
    {
        public const int ID_FILE_NEW = (int)CommandParser.ShellCommandType.FileNew;
        public const int ID_FILE_OPEN = (int)CommandParser.ShellCommandType.FileOpen;
        public const int ID_FILE_PRINT = (int)CommandParser.ShellCommandType.PrintDefault;
        public const int ID_FILE_PRINT_DIRECT = (int)CommandParser.ShellCommandType.PrintExplicit;
        public const int ID_REGISTER = (int)CommandParser.ShellCommandType.AppRegister;
        public const int ID_UNREGISTER = (int)CommandParser.ShellCommandType.AppUnregister;
        public const int ID_EMBEDDED = (int)CommandParser.ShellCommandType.appEmbedded;
        public const int ID_AUTOMATED = (int)CommandParser.ShellCommandType.appAutomated;
        public const int ID_PRESENTATION = (int)HslCommandParser.HslShellCommandType.FileOpenSlideShow;
        public const int ID_EXIT = (int)HslCommandParser.HslShellCommandType.Exit;
    }
}

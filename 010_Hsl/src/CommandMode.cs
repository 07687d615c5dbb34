using Talretec.Static;

namespace Hsl
{
    /// <summary>
    /// Start modes that StartApp tests, in the parser's vocabulary (HslCommandParser.HslShellCommand).
    /// Edit and PictureInPictureExtraPlayer have no switch of their own.
    /// </summary>
    public enum CommandMode
    {
        Normal = (int)CommandParser.ShellCommandType.FileNew,
        Open = (int)CommandParser.ShellCommandType.FileOpen,
        Print = (int)CommandParser.ShellCommandType.FilePrint,
        DocPrintTo = (int)CommandParser.ShellCommandType.FilePrintTo,
        Server = (int)CommandParser.ShellCommandType.appEmbedded,
        Slideshow = (int)HslCommandParser.HslShellCommandType.FileOpenSlideShow,
        Edit = (int)HslCommandParser.HslShellCommandType.FileOpenSlideShow + 1,
        PictureInPictureExtraPlayer,
    }
}

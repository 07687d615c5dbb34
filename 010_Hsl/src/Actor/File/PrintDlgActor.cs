namespace Hsl.Actor.File
{
    /// <summary>
    /// Print dialog; HslDlgActor opens PrintDlg_HShow for it by the command's dialog name.
    /// </summary>
    internal class PrintDlgActor : HslDlgActor
    {
    }
}

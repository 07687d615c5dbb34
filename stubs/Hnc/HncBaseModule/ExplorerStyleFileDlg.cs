// Stand-in for the vendor base module's explorer-style file dialog: the kinds of dialog it opens.
namespace HncBaseModule
{
    public class ExplorerStyleFileDlg
    {
        public enum DIALOG_TYPE
        {
            FILE_OPEN,
            FILE_SAVE,
            DIALOG_OPEN,
            DIALOG_SAVE,
        }
    }
}

// Stand-in for the native HclAppModule's HclOLEDBUtilProxy: the OLE DB connection prompt (no provider here, so it reports one).
namespace HclAppModule
{
    public class HclOLEDBUtilProxy
    {
        public bool PromptPopupDlg(ref string connectString, ref string errorMessage)
        {
            errorMessage = "No OLE DB data link dialog on this machine.";
            return false;
        }
    }
}

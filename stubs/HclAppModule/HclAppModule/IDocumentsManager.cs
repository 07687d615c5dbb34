// Stand-in for the spreadsheet host's IDocumentsManager: the host's list of open documents, handed to the module (no caller reads a member).
namespace HclAppModule
{
    public interface IDocumentsManager
    {
    }
}

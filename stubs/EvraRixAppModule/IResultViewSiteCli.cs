// Stand-in for the native module's result view site interface (EvraRix.AppModule.IResultViewSiteCli).
namespace EvraRix.AppModule
{
    public interface IResultViewSiteCli
    {
        void AddListItem(PrivacyListViewContentsCli contents);
        void AddHistoryListItem(PrivacyHistoryListViewContentsCli contents);
    }
}

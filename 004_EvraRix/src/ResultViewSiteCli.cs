using EvraRix.AppModule;

namespace EvraRix
{
    // 네이티브 모듈이 찾은 결과를 메인 뷰의 목록에 넘긴다.
    internal class ResultViewSiteCli : IResultViewSiteCli
    {
        public EvraRixView GetPrivacyView()
        {
            return EvraRixApp.Instance.privacyView;
        }

        public void AddListItem(PrivacyListViewContentsCli contents)
        {
            this.GetPrivacyView().AddListItem(contents);
        }

        public void AddHistoryListItem(PrivacyHistoryListViewContentsCli contents)
        {
            this.GetPrivacyView().AddHistoryListItem(contents);
        }
    }
}

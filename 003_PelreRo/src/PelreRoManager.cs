using System;
using System.Windows.Documents;

using Hnc.Office.Controls.Widgets;

using PelreRo.View;

using PelreRoAppModule;

namespace PelreRo
{
    /// <summary>
    /// 사전 엔진(DicManager), 단어장(CategoryManager), 최근 검색 단어 저장소를 묶어 검색을 수행하는 클래스
    /// </summary>
    internal sealed class PelreRoManager : IDisposable
    {
        #region Dictionary Title
        public string korDic;
        public string engKorDic;
        public string korEngDic;
        public string japanKorDic;
        public string korJapanDic;
        public string engChinaDic;
        public string chinaEngDic;
        public string medicalDic;
        public string characterDic;
        #endregion

        private static PelreRoManager s_Instance;

        public static PelreRoManager Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new PelreRoManager();
                }

                return s_Instance;
            }
        }

        public string Keyword { get; set; }
        public bool SearchSuccess { get; set; }
        public bool IsInOrderSearch { get; set; }
        public bool IVerbSearch { get; set; }

        /// <summary>
        /// 현재 단어 목록을 채운 사전 이름
        /// </summary>
        public string CurrentDicTitle { get; private set; }

        public PelreRoDicManager DicManager { get; private set; }
        public PelreRoCategoryManager CategoryManager { get; private set; }
        public PelreRoRecentSearchWord RecentSearchWord { get; private set; }

        private PelreRoManager()
        {
            this.Keyword = string.Empty;
            this.DicManager = new PelreRoDicManager();
            this.RecentSearchWord = new PelreRoRecentSearchWord();

            this.korDic = PelreRoApp.StringManager.GetString("IDS_KorDic");
            this.engKorDic = PelreRoApp.StringManager.GetString("IDS_EngKorDic");
            this.korEngDic = PelreRoApp.StringManager.GetString("IDS_KorEngDic");
            this.japanKorDic = PelreRoApp.StringManager.GetString("IDS_JapanKorDic");
            this.korJapanDic = PelreRoApp.StringManager.GetString("IDS_KorJapanDic");
            this.engChinaDic = PelreRoApp.StringManager.GetString("IDS_EngChinaDic");
            this.chinaEngDic = PelreRoApp.StringManager.GetString("IDS_ChinaEngDic");
            this.medicalDic = PelreRoApp.StringManager.GetString("IDS_MedicalDic");
            this.characterDic = PelreRoApp.StringManager.GetString("IDS_CharacterDic");

            // 단어장의 주 분류는 사전 뷰 순서의 여섯 개(영어, 국어, 일본어, 중국어, 한자, 의학)이다. WordNoteView는 한자(4)를
            // 트리에 넣지 않고 트리 위치 4를 5로 돌린다(사전이 없다). 이름은 ToViewType이 같은 뷰로 돌려주는 것이다.
            this.CategoryManager = new PelreRoCategoryManager(
                PelreRoApp.StringManager.GetString("IDS_EnglishSearchView", false), this.korDic,
                PelreRoApp.StringManager.GetString("IDS_JapaneseSearchView", false), PelreRoApp.StringManager.GetString("IDS_ChinessSearchView", false),
                PelreRoApp.StringManager.GetString("IDS_HanjaSearchView", false), this.medicalDic);
        }

        /// <summary>
        /// 검색 순서대로 모든 사전 이름을 돌려준다.
        /// </summary>
        private string[] GetAllDicTitles()
        {
            return new string[] { this.engKorDic, this.korEngDic, this.korDic, this.japanKorDic, this.korJapanDic,
                this.engChinaDic, this.chinaEngDic, this.medicalDic, this.characterDic };
        }

        /// <summary>
        /// 키워드를 모든 사전에서 검색한다.
        /// </summary>
        public void Search()
        {
            this.SearchSuccess = false;
            this.IsInOrderSearch = false;
            this.SearchAllDic(true);
        }

        /// <summary>
        /// 키워드를 사전 순서대로 찾아, 처음 찾은 사전의 뷰에 단어 목록과 본문을 보여주고 최근 검색 단어에 넣는다.
        /// 찾지 못하면 DicManager.GetKeyword()가 가장 가까운 단어를 돌려주고, 입력 중 검색이 아니면 발음으로 찾은 단어 목록을 보여준다.
        /// </summary>
        /// <param name="isSwitchView">찾은 사전의 뷰로 전환할지 여부</param>
        public void SearchAllDic(bool isSwitchView)
        {
            if (string.IsNullOrEmpty(this.Keyword))
            {
                return;
            }

            string nearKeyword = null;

            foreach (string dicTitle in this.GetAllDicTitles())
            {
                this.DicManager.SetKeyword(string.Empty);
                this.DicManager.OpenDIC(this.DicManager.GetDicPath(dicTitle));
                bool isFound = this.DicManager.SearchKeyword(this.Keyword);
                this.DicManager.CloseDIC();

                // 찾지 못하면 가장 가까운 단어(첫 글자부터 가장 길게 같은 단어)가 처음 있던 사전의 것을 남긴다.
                if (!isFound && nearKeyword == null && !string.IsNullOrEmpty(this.DicManager.GetKeyword()))
                {
                    nearKeyword = this.DicManager.GetKeyword();
                }

                if (isFound)
                {
                    this.ShowFoundWord(dicTitle, isSwitchView);
                    return;
                }
            }

            this.DicManager.SetKeyword(nearKeyword ?? string.Empty);

            if (isSwitchView && !this.IsInOrderSearch)
            {
                this.SearchByPronun();
            }
        }

        /// <summary>
        /// 키워드를 찾은 사전의 뷰에 단어 목록과 본문을 보여주고 최근 검색 단어에 넣는다.
        /// </summary>
        private void ShowFoundWord(string dicTitle, bool isSwitchView)
        {
            this.SearchSuccess = true;
            ViewType type = PelreRoViewManager.Instance.ToViewType(dicTitle);

            if (isSwitchView)
            {
                PelreRoApp.SwitchView(type);
            }

            this.FillWordList(dicTitle);
            this.ShowSearchResult(dicTitle, this.Keyword, PelreRoViewManager.Instance.GetView(type));
            RecentSearchWordView.UpdateRecentSearchWord(this.Keyword, dicTitle);
        }

        /// <summary>
        /// 모든 사전에서 발음이 키워드인 단어를 찾아 발음으로 찾기 뷰의 목록(단어, 사전)에 채우고 첫 단어의 본문을 보여준다.
        /// 찾은 단어가 없으면 뷰가 검색 결과 없음을 보여준다.
        /// </summary>
        private void SearchByPronun()
        {
            SearchByPronunView view = PelreRoViewManager.Instance.GetView(ViewType.SearchByPronunView) as SearchByPronunView;
            if (view == null || view.WordList == null)
            {
                return;
            }

            PelreRoApp.SwitchView(ViewType.SearchByPronunView);

            if (0 < view.WordList.RowCount)
            {
                view.WordList.Clear();
            }

            foreach (string dicTitle in this.GetAllDicTitles())
            {
                this.DicManager.OpenDIC(this.DicManager.GetDicPath(dicTitle));
                foreach (string word in this.DicManager.GetPronunWordList(this.Keyword))
                {
                    view.WordList.InsertRow(new object[] { word, dicTitle }, view.WordList.RowCount);
                }
                this.DicManager.CloseDIC();
            }

            view.WordList.SelectedIndex = 0 < view.WordList.RowCount ? 0 : -1;
            SearchByPronunView.SearchSelectedKeyword();
        }

        /// <summary>
        /// 목록에서 선택한 단어의 본문을 보여준다.
        /// </summary>
        /// <returns>찾은 단어, 찾지 못하면 null</returns>
        public string SearchSelectedKeyword(string keyword, int index, ViewType viewType, ViewType callViewType)
        {
            if (string.IsNullOrEmpty(keyword))
            {
                return null;
            }

            DicView callView = PelreRoViewManager.Instance.GetCurrentView();
            if (callViewType != ViewType.None)
            {
                callView = PelreRoViewManager.Instance.GetView(callViewType);
            }

            if (viewType == ViewType.None && callView != null)
            {
                viewType = callView.ViewType;
            }

            PelreRoViewManager.Instance.SetRecentSelectedIndex(index);

            foreach (string dicTitle in this.GetAllDicTitles())
            {
                // 단어 목록 뷰는 목록을 채운 사전에서, 그 밖의 뷰는 뷰 타입에 맞는 사전에서 찾는다.
                if (callView is SearchWordView && dicTitle != this.CurrentDicTitle)
                {
                    continue;
                }

                if (viewType != ViewType.SearchByPronunView && PelreRoViewManager.Instance.ToViewType(dicTitle) != viewType)
                {
                    continue;
                }

                if (this.ShowSearchResult(dicTitle, keyword, callView))
                {
                    if (callViewType != ViewType.RecentSearchView)
                    {
                        RecentSearchWordView.UpdateRecentSearchWord(keyword, dicTitle);
                    }

                    return keyword;
                }
            }

            return null;
        }

        /// <summary>
        /// 본문에서 더블클릭한 단어를 검색한다.
        /// </summary>
        public void SearchDoubleClickedKeyword(string keyword)
        {
            if (string.IsNullOrEmpty(keyword))
            {
                return;
            }

            this.Keyword = keyword.Trim();
            this.Search();
        }

        /// <summary>
        /// 현재 뷰의 본문과 유의어 창을 비운다.
        /// </summary>
        public void SearchResultClear()
        {
            DicCtrl searchResult = null;
            DicCtrl thesaurusResult = null;
            this.GetResultCtrl(PelreRoViewManager.Instance.GetCurrentView(), ref searchResult, ref thesaurusResult);

            if (searchResult != null && searchResult.Document != null)
            {
                searchResult.Document.Blocks.Clear();
            }

            if (thesaurusResult != null && thesaurusResult.Document != null)
            {
                thesaurusResult.Document.Blocks.Clear();
            }
        }

        /// <summary>
        /// 사전에서 단어를 찾아 view의 본문 창에 넣는다.
        /// </summary>
        private bool ShowSearchResult(string dicTitle, string keyword, DicView view)
        {
            DicCtrl searchResult = null;
            DicCtrl thesaurusResult = null;
            this.GetResultCtrl(view, ref searchResult, ref thesaurusResult);

            this.DicManager.OpenDIC(this.DicManager.GetDicPath(dicTitle));
            this.DicManager.SetLineCount(-1);
            bool isFound = this.DicManager.SearchKeyword(keyword);

            if (isFound && searchResult != null)
            {
                FlowDocument document = new FlowDocument();
                this.DicManager.PutFlowDocument(document, null, null, null, false);
                searchResult.Document = document;
            }

            this.DicManager.CloseDIC();

            return isFound;
        }

        /// <summary>
        /// 찾은 단어부터 시작하는 단어 목록을 단어 목록 뷰에 채운다.
        /// </summary>
        private void FillWordList(string dicTitle)
        {
            SearchWordView view = PelreRoViewManager.Instance.GetView(ViewType.EnglishSearchView) as SearchWordView;
            if (view == null || view.WordList == null)
            {
                return;
            }

            this.CurrentDicTitle = dicTitle;
            this.DicManager.OpenDIC(this.DicManager.GetDicPath(dicTitle));
            SearchWordView.s_WordListData = this.DicManager.GetNextWordList(this.Keyword);
            // 목록 위, 아래 끝에서 버퍼를 다시 읽도록 위치를 0으로 둔다.
            this.DicManager.SetWordListIndex(0);
            this.DicManager.CloseDIC();

            if (0 < view.WordList.RowCount)
            {
                view.WordList.Clear();
            }

            foreach (string word in SearchWordView.s_WordListData)
            {
                if (string.IsNullOrEmpty(word))
                {
                    break;
                }

                view.WordList.InsertRow(new object[] { word }, view.WordList.RowCount);
            }
        }

        private void GetResultCtrl(DicView view, ref DicCtrl searchResult, ref DicCtrl thesaurusResult)
        {
            if (view is RecentSearchWordView)
            {
                searchResult = (view as RecentSearchWordView).SearchResult;
                thesaurusResult = (view as RecentSearchWordView).ThesaurusResult;
            }
            else if (view is SearchWordView)
            {
                searchResult = (view as SearchWordView).SearchResult;
                thesaurusResult = (view as SearchWordView).ThesaurusResult;
            }
            else if (view is SearchByPronunView)
            {
                searchResult = (view as SearchByPronunView).SearchResult;
                thesaurusResult = (view as SearchByPronunView).ThesaurusResult;
            }
        }

        public void Dispose()
        {
            if (this.CategoryManager != null)
            {
                this.CategoryManager.Save();
            }

            this.DicManager = null;
            this.CategoryManager = null;
            this.RecentSearchWord = null;
            s_Instance = null;
        }
    }
}

namespace PelreRo.View
{
  /// <summary>
  /// 사전 뷰의 종류
  /// </summary>
  public enum ViewType
  {
    /// <summary>
    /// 뷰 없음 (음수이므로 최근 검색 단어에 기록되지 않는다.)
    /// </summary>
    None = -1,
    RecentSearchView = 0,
    // SearchByPronunView부터 CharacterSearchView까지가 사전 뷰이다. (PelreRoViewManager.GetPriorityViewType)
    SearchByPronunView,
    EnglishSearchView,
    KoreanSearchView,
    JapaneseSearchView,
    ChineseSearchView,
    HanjaSearchView,
    MedicalSearchView,
    CharacterSearchView,
    WordNoteView
  }
}

/*
 * Keeps the dictionary's screen views, loading five of them from XML layouts when the manager is
 * built and returning the right one for a ViewType. A single SearchWordView serves six dictionary
 * types, so SetCurrentView rewrites that view's ViewType each time. SetRecentSelectedIndex reads
 * that ViewType to decide which keyword index to store. A ten-slot ViewType array records the
 * enabled views, and GetPriorityViewType scans it from the end. Callers reach the manager through
 * the lazily built Instance, and Dispose releases the five views.
 */
using System;
using System.Text;
using Hnc.Controls.Views;
using Hnc.Frame;
using Hnc.Controls.Widgets;
using Hnc.Controls;

namespace PelreRo.View
{
  /// <summary>
  /// 사전의 뷰를 관리하는 클래스
  /// </summary>
  public sealed class PelreRoViewManager : IDisposable
  {
    #region operator

    /// <summary>
    /// 최근 사용한 단어 키워드의 인덱스 
    /// </summary>
    public int RecentViewKeywordIndex
    {
      // Only an index passed while the current view is RecentSearchView sets this; unlike the
      // other eight indices, SetRecentSelectedIndex(-1) leaves it unchanged.
      get;
      set;
    }
    /// <summary>
    /// 발음으로 찾기 단어 키워드의 인덱스 
    /// </summary>
    public int SearchByPronunViewKeywordIndex
    {
      // Set when the current view is SearchByPronunView; a call with -1 puts it back to 0.
      get;
      set;
    }
    /// <summary>
    /// 영어 사전 단어 키워드의 인덱스 
    /// </summary>
    public int EnglishViewKeywordIndex
    {
      // The six search types share one view object, so each keeps its own index here; that way
      // switching from English to Korean and back does not lose the English position.
      get;
      set;
    }
    /// <summary>
    /// 한글 사전 단어 키워드의 인덱스 
    /// </summary>
    public int KoreanViewKeywordIndex
    {
      get;
      set;
    }
    /// <summary>
    /// 일본어 사전 단어 키워드의 인덱스 
    /// </summary>
    public int JapaneseViewKeywordIndex
    {
      get;
      set;
    }
    /// <summary>
    /// 중국어 사전 단어 키워드의 인덱스 
    /// </summary>
    public int ChineseViewKeywordIndex
    {
      get;
      set;
    }
    /// <summary>
    /// 한자 사전 단어 키워드의 인덱스 
    /// </summary>
    public int HanjaViewKeywordIndex
    {
      get;
      set;
    }
    /// <summary>
    /// 의학 사전 단어 키워드의 인덱스 
    /// </summary>
    public int MedicalViewKeywordIndex
    {
      get;
      set;
    }
    /// <summary>
    /// 문자표현 사전 단어 키워드의 인덱스 
    /// </summary>
    public int CharacterViewKeywordIndex
    {
      get;
      set;
    }

    #endregion

    #region const human variables

    /// <summary>
    /// Length of isEnableView; ResetEnableView and GetPriorityViewType both loop over exactly this
    /// many slots.
    /// </summary>
    private const int EnableViewCount = 10;

    #endregion

    #region fields

    /// <summary>
    /// Always one of the five view fields below (or null), never a view of its own, which is why
    /// Dispose clears it without disposing it.
    /// </summary>
    private DicView currentView;
    private RecentSearchWordView recentSearchView;
    private SearchByPronunView searchByPronunView;
    /// <summary>
    /// One object shared by six search types; its ViewType tells which of them it is showing.
    /// </summary>
    private SearchWordView wordListView;
    private SearchHanjaView hanjaView;
    private WordNoteView wordNoteView;
    /// <summary>
    /// 가장 마지막 순으로 보여지는 뷰 스테이트
    /// </summary>
    public ViewType[] isEnableView;
    #endregion

    #region constructor

    /// <summary>
    /// 생성자 
    /// </summary>
    public PelreRoViewManager()
    {
      // The constructor runs on the first Instance access, so PelreRoApp.Instance and its
      // FrameEngine must be ready by then.
      Hnc.Controls.Views.View rsw = PelreRoApp.Instance.FrameEngine.UxXmlLoader.LoadView("View\\pelrero_recentsearchwordview.xml", ContainerType.Main);
      this.recentSearchView = new RecentSearchWordView(rsw, ViewType.RecentSearchView);

      Hnc.Controls.Views.View sbp = PelreRoApp.Instance.FrameEngine.UxXmlLoader.LoadView("View\\pelrero_searchbypronunview.xml", ContainerType.Main);
      this.searchByPronunView = new SearchByPronunView(sbp, ViewType.SearchByPronunView);

      Hnc.Controls.Views.View wlv = PelreRoApp.Instance.FrameEngine.UxXmlLoader.LoadView("View\\pelrero_searchwordview.xml", ContainerType.Main);
      // The shared search view starts tagged as EnglishSearchView until SetCurrentView tags it
      // with another search type.
      this.wordListView = new SearchWordView(wlv, ViewType.EnglishSearchView);

      Hnc.Controls.Views.View shw = PelreRoApp.Instance.FrameEngine.UxXmlLoader.LoadView("View\\pelrero_searchhanjaview.xml", ContainerType.Main);
      this.hanjaView = new SearchHanjaView(shw, ViewType.HanjaSearchView);

      Hnc.Controls.Views.View wnw = PelreRoApp.Instance.FrameEngine.UxXmlLoader.LoadView("View\\pelrero_wordnoteview.xml", ContainerType.Main);
      this.wordNoteView = new WordNoteView(wnw, ViewType.WordNoteView);

      // Until ResetEnableView runs, every slot holds ViewType's default (zero) value.
      this.isEnableView = new ViewType[EnableViewCount];
    }
    #endregion

    #region instance fields

    private bool disposed = false;
    /// <summary>
    /// 사전 뷰 매니저 싱글톤 인스턴스
    /// </summary>
    private static PelreRoViewManager s_Instance;
    #endregion

    #region IDisposable 멤버

    /// <summary>
    /// PelreRoViewManager 클래스의 인스턴스가 사용하는 모든 자원을 해제한다.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
    }

    /// <summary>
    /// 관리되지 않는 리소스를 해제하고 선택적으로 관리되는 리소스도 해제합니다.
    /// </summary>
    /// <param name="disposing">관리되는 리소스와 관리되지 않는 리소스를 모두 해제하려면 true이고, 
    /// 관리되지 않는 리소스만 해제하려면 false입니다.</param>
    private void Dispose(Boolean disposing)
    {
      if (this.disposed)
        return;

      if (disposing)
      {
        // Each field is set to null after it is released, so a second Dispose call finds nothing
        // left to dispose.
        if (this.currentView != null)
        {
          // Not disposed here, because the same object is disposed through its owning field below.
          this.currentView = null;
        }
        if (this.recentSearchView != null)
        {
          this.recentSearchView.Dispose();
          this.recentSearchView = null;
        }
        if (this.searchByPronunView != null)
        {
          this.searchByPronunView.Dispose();
          this.searchByPronunView = null;
        }
        if (this.wordListView != null)
        {
          this.wordListView.Dispose();
          this.wordListView = null;
        }
        if (this.hanjaView != null)
        {
          this.hanjaView.Dispose();
          this.hanjaView = null;
        }
        if (this.wordNoteView != null)
        {
          this.wordNoteView.Dispose();
          this.wordNoteView = null;
        }
      }
    }
    #endregion

    #region methods

    /// <summary>
    /// 현재 뷰를 설정한다.
    /// </summary>
    public void SetCurrentView(ViewType type)
    {
      // GetView returns null for None or any unmapped type, and the next line would then throw a
      // NullReferenceException, so pass only mapped types.
      this.currentView = this.GetView(type);
      // Tags the shared view with the requested type. For example, KoreanSearchView returns
      // wordListView and then sets its ViewType to KoreanSearchView, which SetRecentSelectedIndex
      // later reads.
      this.currentView.ViewType = type;
    }
    public DicView GetCurrentView()
    {
      return this.currentView;
    }

    /// <summary>
    /// 해당 뷰 타입에 따른 뷰를 가져온다.
    /// </summary>
    public DicView GetView(ViewType type)
    {
      DicView type_view = null;
      // Six search types fall through to the same wordListView, so callers get back the same
      // object for each of them.
      switch (type)
      {
        case ViewType.RecentSearchView:    
          type_view = this.recentSearchView; 
          break;
        case ViewType.SearchByPronunView:   
          type_view = this.searchByPronunView;
          break;
        case ViewType.KoreanSearchView:
        case ViewType.CharacterSearchView:
        case ViewType.MedicalSearchView:
        case ViewType.ChineseSearchView:
        case ViewType.JapaneseSearchView:
        case ViewType.EnglishSearchView:    
          type_view = this.wordListView;
          break;
        case ViewType.HanjaSearchView:    
          type_view = this.hanjaView;
          break;
        case ViewType.WordNoteView:
          type_view = this.wordNoteView;
          break;
        // None and any other value not listed give null.
        default:
          break;
      }
      return type_view;
    }

    /// <summary>
    /// 뷰 리스트를 초기화한다.
    /// </summary>
    public void ResetEnableView()
    {
      for (int i = 0; i < EnableViewCount; i++)
      {          
        this.isEnableView[i] = ViewType.None;
      }
    }

    /// <summary>
    /// 렌더 작업 우선순위에 의거 현재 생성 된 모든 뷰의 타입 으로부터 최근 뷰 타입을 구한다.
    /// (우선순위 의거 가장 큰 인덱스의 뷰 타입을 반환한다.)
    /// </summary>
    public ViewType GetPriorityViewType()
    {
      // Walks from the last slot to the first, so the highest index in range wins: if slots 8 and
      // 9 hold types outside the range and slot 7 holds one inside, slot 7's type is returned.
      for (int i = EnableViewCount-1; 0 <= i; i--)
      {
        // Compares by the enum's underlying values, so every type declared between
        // SearchByPronunView and CharacterSearchView counts and any type outside them is skipped.
        if (ViewType.SearchByPronunView <= this.isEnableView[i] && this.isEnableView[i] <= ViewType.CharacterSearchView)
          return this.isEnableView[i];
      }
      // Returned when no slot holds a type in the range.
      return ViewType.None;
    }

    /// <summary>
    /// 윈도우의 최근 선택 키워드 인덱스를 설정함.
    /// </summary>
    public void SetRecentSelectedIndex(int index)
    {
      // -1 resets eight of the indices to 0 and leaves RecentViewKeywordIndex as it is.
      if (index == -1)
      {
        this.SearchByPronunViewKeywordIndex = 0;
        this.EnglishViewKeywordIndex = 0;
        this.KoreanViewKeywordIndex = 0;
        this.JapaneseViewKeywordIndex = 0;
        this.ChineseViewKeywordIndex = 0;
        this.HanjaViewKeywordIndex = 0;
        this.MedicalViewKeywordIndex = 0;
        this.CharacterViewKeywordIndex = 0;
      }
      else
      {
        // Needs a current view; before the first SetCurrentView this dereferences null.
        // WordNoteView and any type not listed store nothing.
        if (this.GetCurrentView().ViewType == ViewType.RecentSearchView)
        {
          this.RecentViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.SearchByPronunView)
        {
          this.SearchByPronunViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.EnglishSearchView)
        {
          this.EnglishViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.KoreanSearchView)
        {
          this.KoreanViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.JapaneseSearchView)
        {
          this.JapaneseViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.ChineseSearchView)
        {
          this.ChineseViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.HanjaSearchView)
        {
          this.HanjaViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.MedicalSearchView)
        {
          this.MedicalViewKeywordIndex = index;
        }
        else if (this.GetCurrentView().ViewType == ViewType.CharacterSearchView)
        {
          this.CharacterViewKeywordIndex = index;
        }
      }
    }

    /// <summary>
    /// 사전명으로 View 타입을 구한다.
    /// </summary>
    /// <param name="text">사전명</param>
    /// <returns></returns>
    public ViewType ToViewType(string text)
    {
      // The checks run in order and the first match wins; text that matches nothing gives None.
      ViewType type = ViewType.None ;
      // No branch yields HanjaSearchView, SearchByPronunView, RecentSearchView or WordNoteView.
      if (text == PelreRoManager.Instance.korDic)
      {
        type = ViewType.KoreanSearchView;
      }
      else if (text == PelreRoManager.Instance.engKorDic || text == PelreRoManager.Instance.korEngDic
        || text == PelreRoApp.StringManager.GetString("IDS_EnglishSearchView", false))
      {
        type = ViewType.EnglishSearchView;
      }
      else if (text == PelreRoManager.Instance.japanKorDic || text == PelreRoManager.Instance.korJapanDic
        || text == PelreRoApp.StringManager.GetString("IDS_JapaneseSearchView", false))
      {
        type = ViewType.JapaneseSearchView;
      }
      else if (text == PelreRoManager.Instance.engChinaDic || text == PelreRoManager.Instance.chinaEngDic
        || text == PelreRoApp.StringManager.GetString("IDS_ChinessSearchView", false))
      {
        type = ViewType.ChineseSearchView;
      }
      else if (text == PelreRoManager.Instance.medicalDic)
      {
        type = ViewType.MedicalSearchView;
      }
      else if (text == PelreRoManager.Instance.characterDic)
      {
        type = ViewType.CharacterSearchView;
      }

      return type;
    }

    #endregion

    #region Static Mothods

    /// <summary>
    /// PelreRoViewManager 클래스의 유일한 인스턴스를 가져옵니다.
    /// </summary>
    public static PelreRoViewManager Instance
    {
      get
      {
        // The first access builds the manager and loads all five views; later accesses return the
        // same object.
        if (s_Instance == null)
        {
          s_Instance = new PelreRoViewManager();
        }
        return s_Instance;
      }
    }
    #endregion
  }
}

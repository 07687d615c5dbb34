/*
 * Drives the dictionary search panel. A base actor locates the search-word combo, the dictionary
 * selection combo and the result control. Each subclass maps one command to a search, a copy, a
 * web lookup, or a toggle of one view style flag followed by a fresh search. OnInit must succeed
 * before any OnRun, because every subclass reads the control fields it sets. Search walks all
 * dictionaries, falls back to similar-word search per dictionary, fills the dictionary combo with
 * those that matched and shows the first hit; SearchKeyword applies the same fallback to one named
 * dictionary.
 */
using System.Text;
using System.Windows.Input;
using System.Windows.Controls;

namespace Hsl.Actor.DicSearch
{
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Controls.Widgets;
    using Hsl.Define;
    using HncParameterSetModule;
    using Hnc.Office.Controls;

    class DicSearchActor : HslFrameActor
    {
        // 기본 변수 정의
        protected static string userKeyword;
        protected ITextEditable searchWordComboEditable;
        protected Combo searchWordCombo;
        protected ITextEditable selectDicComboEditable;
        protected Combo selectDicCombo;
        protected DicCtrl dicCtrl;

        #region Override
        protected override bool OnInit(HslCommand command)
        {
            // Every control must be found and cast; if any lookup fails the actor reports failure
            // and its fields stay partly unset.
            if (base.OnInit(command) != true)
                return false;

            // 컨트롤 존재여부 체크
            searchWordComboEditable = FindControl("IDC_COMBO_SearchWord", true) as ITextEditable;
            if (searchWordComboEditable == null)
                return false;

            searchWordCombo = searchWordComboEditable as Combo;
            if (searchWordCombo == null)
                return false;

            selectDicComboEditable = FindControl("IDC_COMBO_SelectDic", true) as ITextEditable;
            if (selectDicComboEditable == null)
                return false;

            selectDicCombo = selectDicComboEditable as Combo;
            if (selectDicCombo == null)
                return false;
            
            dicCtrl = FindControl("IDC_DICCTRL_SearchResult", true) as DicCtrl;
            if (dicCtrl == null)
                return false;

            // 사전창열기 설정
            if (userKeyword == null && !string.IsNullOrEmpty(searchWordCombo.EditingText))
            {
                dicCtrl.DoubleClicked += new MouseButtonEventHandler(dicCtrl_DoubleClicked);
            }

            return true;
        }
        #endregion

        #region Event Handle
        /// <summary>
        /// Searches for the result control's WordBreak text, or returns focus to the search combo
        /// when that text is empty.
        /// </summary>
        private void dicCtrl_DoubleClicked(object sender, MouseButtonEventArgs e)
        {
            // 사전창 조회
            if (string.IsNullOrEmpty(dicCtrl.WordBreak))
                searchWordCombo.Focus();
            else
            {
                searchWordCombo.Text = dicCtrl.WordBreak;
                // Passing the combo as sender makes Search read its EditingText rather than its
                // Text.
                Search(searchWordCombo);
            }
        }
        #endregion

        #region Find Control Wrapping Function
        private static Hnc.Controls.Views.View FindControl(string id, bool descendant)
        {
            // Controls are looked up through the current frame's workspace manager, so a frame
            // must be current when OnInit runs.
            return HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(id, descendant);
        }
        #endregion

        #region Search Function
        // 사전명, 검색어 지정 검색
        protected bool SearchKeyword(string dicTitle, string keyword)
        {
            if (!string.IsNullOrEmpty(keyword) && !string.IsNullOrEmpty(dicTitle))
            {
                // Similar-word mode is cleared first so the first attempt is always an exact
                // search.
                dicCtrl.DicManager.SetNearlySearch(false);
                string dicPath = dicCtrl.DicManager.GetDicPath(dicTitle);
                if (!dicCtrl.DicManager.OpenDIC(dicPath))
                    return false;

                // 일반검색시 결과 없으면 유사어검색 실행
                if (dicCtrl.DicManager.SearchKeyword(keyword))
                    ViewSearchResult();
                else if(dicTitle != HslApp.StringManager.GetString("IDS_TITLE_0x0461", false))
                {
                    dicCtrl.DicManager.SetNearlySearch(true);
                    bool bValue = dicCtrl.DicManager.SearchKeyword(keyword);
                    // The mode is reset right after the retry so later searches start exact again.
                    dicCtrl.DicManager.SetNearlySearch(false);
                    if (bValue)
                        ViewSearchResult();
                }

                // The dictionary is closed on both hit and miss; only the open failure above
                // returns without reaching this line.
                dicCtrl.DicManager.CloseDIC();
            }

            return true;
        }

        // 사전 검색, 뷰어 갱신
        protected bool Search(Widget sender)
        {
            string keyword;
            var combo = searchWordComboEditable as Combo;

            // 사전검색
            if (sender == null)
                keyword = searchWordComboEditable.Text;
            else
                keyword = combo.EditingText;

            // 뷰어 갱신
            string[] dicListName = dicCtrl.DicManager.GetDicList();
            bool Init = false;
            // An empty keyword or an empty dictionary list takes the else branch, which only
            // rebuilds the dictionary combo.
            if (!string.IsNullOrEmpty(keyword) && 0 < dicListName.Length)
            {
                // A fresh copy of the keyword becomes the shared last keyword before any
                // dictionary is searched.
                userKeyword = new string(keyword.ToCharArray());
                dicCtrl.DicManager.SetNearlySearch(false);
                bool bNormal = true;

                // Each dictionary is opened, searched and closed in turn. dicListName[nDic] uses
                // the same counter, so GetDicList must return at least GetDicCount names.
                for (int nDic = 0; nDic < dicCtrl.DicManager.GetDicCount(); nDic++)
                {
                    string dicPath = dicCtrl.DicManager.GetDicPath(nDic);
                    if (!dicCtrl.DicManager.OpenDIC(dicPath))
                        return false;
                
                    if (dicCtrl.DicManager.SearchKeyword(keyword))
                    {
                        // Only the first matching dictionary resets the dictionary combo, replaces
                        // the typed word with the keyword the manager settled on, and renders its
                        // result; later matches are only appended to the list.
                        if (!Init)
                        {
                            selectDicCombo.RemoveAll();
                            Init = true;

                            string keywordResult = dicCtrl.DicManager.GetCurrentKeyword();
                            keyword = keywordResult;
                            searchWordComboEditable.Text = keywordResult;

                            // Removing any existing copy before inserting at index 0 keeps one
                            // history entry per keyword, with the latest on top.
                            int itemIndex = combo.GetItemIndex(keyword);
                            if (itemIndex > -1)
                                combo.RemoveItemAt(itemIndex);

                            if (keyword != "")
                            {
                                // 처음 검색 키워드를 항상 최상단으로 올림.
                                combo.InsertItem(0, new Data(keyword));

                                // 강제로 선택 이벤트를 두번 호출해서 뷰를 갱신
                                combo.SelectedIndex = -1;
                                // Moving the selection through -1 makes assigning 0 a real change
                                // even when index 0 was already selected.
                                combo.SelectedIndex = 0;
                            }

                            ViewSearchResult();                            
                        }
                        // Every dictionary that matched, by exact or similar-word search, is
                        // listed in the selection combo in search order.
                        selectDicCombo.AddItem(new Data(dicListName[nDic]));
                    }
                    // 검색결과가 없지만 유사어검색 상태가 아니면 유사어검색 시작
                    else if (bNormal && nDic != (int)DicSearchIndex.MIDDLE_DIC_INDEX)
                    {
                        // Decrementing before continue makes the loop's increment land on the same
                        // dictionary, which is retried once in similar-word mode. Example with
                        // three dictionaries: dictionary 0 misses, so nDic becomes -1; the loop
                        // brings it back to 0 and searches again with similar-word mode on. Normal
                        // mode is then restored and dictionary 1 is tried exactly.
                        nDic--;
                        bNormal = false;
                        dicCtrl.DicManager.SetNearlySearch(true);
                        // The dictionary is closed here because continue skips the CloseDIC call
                        // at the end of the loop body.
                        dicCtrl.DicManager.CloseDIC();
                        continue;
                    }

                    // 유사어검색 도중 실패했을 경우 다시 일반검색 상태로 되돌림
                    if (!bNormal)
                    {
                        bNormal = true;
                        dicCtrl.DicManager.SetNearlySearch(false);
                    }
                    dicCtrl.DicManager.CloseDIC();
                }
                
                // 사전 검색 결과가 있으면 포커스를 사전 검색 콤보컨트롤로
                if (Init && keyword != "")
                {
                    dicCtrl.DicManager.SetKeyword(keyword);
                    combo.Focus();
                }
            }
            else
            {   // 입력된 검색어가 없으면 사전 선택 콤보 컨트롤 리스트만 갱신하고 뷰는 갱신하지 않음.
                // The result view is emptied and every dictionary name is listed, but nothing is
                // searched.
                dicCtrl.Document.Blocks.Clear();
                selectDicCombo.RemoveAll();
                Init = true;
                for (int nDic = 0; nDic < dicCtrl.DicManager.GetDicCount(); nDic++)
                {
                    if (!dicCtrl.DicManager.OpenDIC(dicCtrl.DicManager.GetDicPath(nDic)))
                        return false;

                    selectDicCombo.AddItem(new Data(dicListName[nDic]));
                    dicCtrl.DicManager.CloseDIC();
                }

                dicCtrl.DicManager.SetKeyword(keyword);
            }

            // The first entry is selected in both branches. When the list was rebuilt, that entry
            // is the first matching dictionary or, for an empty keyword, the first dictionary.
            selectDicCombo.SelectedIndex = 0;

            // Init stays false only when a non-empty keyword matched no dictionary. In that case
            // the shared keyword is replaced by the manager's stored keyword, the history
            // selection is re-fired, and false is returned.
            if (!Init)
            {
                // 사전검색 마친 상태에서 해당 단어에 대한 뷰어 반복적으로 생성 방지 & 다른 스레드 활용으로 인한 모드리스 팩토리 현상 해결
                userKeyword = new string(dicCtrl.DicManager.GetKeyword().ToCharArray());
                if (userKeyword == "")
                    searchWordComboEditable.Text = userKeyword;
                else
                {
                    combo.SelectedIndex = -1;
                    combo.SelectedIndex = 0;
                }

                return false;
            }
            return true;
        }

        // 검색결과 뷰에 출력
        protected void ViewSearchResult()
        {
            // The result document is rebuilt from the manager's current search, limited to the
            // control's rendered width and scrolled to the top.
            dicCtrl.Document = dicCtrl.DicManager.ToFlowDocument(null, null, null, false);
            dicCtrl.Document.MaxPageWidth = dicCtrl.RenderSize.Width;
            dicCtrl.ScrollToHome();
        }
        #endregion
    }

    // 단어검색
    class SearchWordActor : DicSearchActor
    {
        /// <summary>
        /// Searches only while the search combo is in editing state; otherwise returns false
        /// without searching.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            if (!searchWordCombo.IsEditing || !Search(args.Sender))
                return false;

            return true;
        }
    }

    // 사전검색
    class SearchDicActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            if (!Search(args.Sender))
                return false;

            return true;
        }
    }

    // 사전선택
    class SelectDicActor : DicSearchActor
    {
        /// <summary>
        /// Re-runs the stored keyword against the dictionary now chosen in the selection combo.
        /// With no selection or no stored keyword it does nothing and still returns true.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            int nSelectIndex = selectDicCombo.SelectedIndex;

            if (nSelectIndex < 0 || userKeyword == "" || string.IsNullOrEmpty(userKeyword))
                return true;
            SearchKeyword(selectDicComboEditable.Text, userKeyword);
            return true;
        }
    }

    // 인터넷사전
    class InternetDicActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Hands the committed search text to the manager's web dictionary lookup.
            dicCtrl.DicManager.SearchWebDic(searchWordComboEditable.Text);

            return true;
        }
    }

    class DicCtrlCopyActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            dicCtrl.Copy();
            
            return true;
        }
    }

    // 검색대상
    class ChangeTypeActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Toggles the TYPE bit of the view style flags and re-searches the selected
            // dictionary. Example: if only WORD is set, the first run ORs in TYPE and the next run
            // clears it with AND NOT, leaving WORD untouched.
            DicCtrlViewStyle curState = (DicCtrlViewStyle)dicCtrl.DicManager.GetCheckState();

            if ((curState & DicCtrlViewStyle.TYPE) != DicCtrlViewStyle.TYPE)
                dicCtrl.DicManager.SetCheckState((int)curState | (int)DicCtrlViewStyle.TYPE);
            else
                dicCtrl.DicManager.SetCheckState((int)curState & ~(int)DicCtrlViewStyle.TYPE);

            SearchKeyword(selectDicComboEditable.Text, searchWordCombo.EditingText);
            return true;
        }
    }

    // 단어뜻
    class MeaningActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Flips only the WORD bit, keeping the other flags, then re-searches with the text
            // being typed.
            DicCtrlViewStyle curState = (DicCtrlViewStyle)dicCtrl.DicManager.GetCheckState();

            if ((curState & DicCtrlViewStyle.WORD) != DicCtrlViewStyle.WORD)
                dicCtrl.DicManager.SetCheckState((int)curState | (int)DicCtrlViewStyle.WORD);
            else
                dicCtrl.DicManager.SetCheckState((int)curState & ~(int)DicCtrlViewStyle.WORD);

            SearchKeyword(selectDicComboEditable.Text, searchWordCombo.EditingText);
            return true;
        }
    }

    // 숙어
    class DicIdiomActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Flips only the IDIOM bit, keeping the other flags, then re-searches with the text
            // being typed.
            DicCtrlViewStyle curState = (DicCtrlViewStyle)dicCtrl.DicManager.GetCheckState();

            if ((curState & DicCtrlViewStyle.IDIOM) != DicCtrlViewStyle.IDIOM)
                dicCtrl.DicManager.SetCheckState((int)curState | (int)DicCtrlViewStyle.IDIOM);
            else
                dicCtrl.DicManager.SetCheckState((int)curState & ~(int)DicCtrlViewStyle.IDIOM);

            SearchKeyword(selectDicComboEditable.Text, searchWordCombo.EditingText);
            return true;
        }
    }

    // 예문
    class ExamSentenceActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Flips only the EXAMPLE bit, keeping the other flags, then re-searches with the text
            // being typed.
            DicCtrlViewStyle curState = (DicCtrlViewStyle)dicCtrl.DicManager.GetCheckState();

            if ((curState & DicCtrlViewStyle.EXAMPLE) != DicCtrlViewStyle.EXAMPLE)
                dicCtrl.DicManager.SetCheckState((int)curState | (int)DicCtrlViewStyle.EXAMPLE);
            else
                dicCtrl.DicManager.SetCheckState((int)curState & ~(int)DicCtrlViewStyle.EXAMPLE);

            SearchKeyword(selectDicComboEditable.Text, searchWordCombo.EditingText);
            return true;
        }
    }

    // 파생
    class DerivativeActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Flips only the DERIVATIVE bit, keeping the other flags, then re-searches with the
            // text being typed.
            DicCtrlViewStyle curState = (DicCtrlViewStyle)dicCtrl.DicManager.GetCheckState();

            if ((curState & DicCtrlViewStyle.DERIVATIVE) != DicCtrlViewStyle.DERIVATIVE)
                dicCtrl.DicManager.SetCheckState((int)curState | (int)DicCtrlViewStyle.DERIVATIVE);
            else
                dicCtrl.DicManager.SetCheckState((int)curState & ~(int)DicCtrlViewStyle.DERIVATIVE);

            SearchKeyword(selectDicComboEditable.Text, searchWordCombo.EditingText);
            return true;
        }
    }

    // 참고
    class DicCtrlReferenceActor : DicSearchActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
                return false;

            // Flips only the REFERENCE bit, keeping the other flags, then re-searches with the
            // text being typed.
            DicCtrlViewStyle curState = (DicCtrlViewStyle)dicCtrl.DicManager.GetCheckState();

            if ((curState & DicCtrlViewStyle.REFERENCE) != DicCtrlViewStyle.REFERENCE)
                dicCtrl.DicManager.SetCheckState((int)curState | (int)DicCtrlViewStyle.REFERENCE);
            else
                dicCtrl.DicManager.SetCheckState((int)curState & ~(int)DicCtrlViewStyle.REFERENCE);

            SearchKeyword(selectDicComboEditable.Text, searchWordCombo.EditingText);
            return true;
        }
    }
}

/*
 * Backs the personal settings dialog by wiring two dialog buttons on first initialization and by
 * supplying a converter between the engine's configuration parameter set and the dialog's flat
 * parameter set. ToDlgSet reads the edit, file, author, font and misc sub-sets from the engine
 * set, skips any that are absent, and writes their values under dialog keys. ToEngineSet rebuilds
 * all five sub-sets from the dialog set. Converting back has side effects: the edit, font and misc
 * steps also write straight to HslApp.ControlEngine.FrameSite and the recent manager. The
 * IsKinsoku flag, fixed when the converter is created, selects the caret move mode put into each
 * dialog set.
 */
using Hnc.Office.Dlg;
using HslAppModule;
using System;
using System.Windows;
using System.Windows.Threading;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 개인설정 환경 변수
    /// </summary>
    class ConfigDlgActor : HslDlgActor
    {
        /// <summary>
        /// Read only when the converter is created, so it must be set before that. The constructor
        /// here sets false, and InputRuleDlgActor sets true in its own constructor, which runs
        /// after this one.
        /// </summary>
        protected bool IsKinsoku { get; set; }

        public ConfigDlgActor()
        {
            // False yields caret move mode 0 in the dialog set that ToDlgSet builds.
            IsKinsoku = false;
        }

        protected override bool OnInit(HslCommand command)
        {
            // Read before base.OnInit so the test below sees the state from before this call. The
            // handlers are attached only when the actor was not yet initialized, because adding
            // the same handler twice would make each button run its action twice.
            bool isInit = IsInit;

            // A failed base initialization returns false and attaches no handler.
            if (false == base.OnInit(command))
            {
                return false;
            }

            // The explicit casts require Dlg to be a Hsl.Dlg.ConfigDlg; any other dialog type
            // throws InvalidCastException here.
            if (false == isInit)
            {
                // 초기화 시험 사용자 설정 초기화
                ((Hsl.Dlg.ConfigDlg)Dlg).ExecuteResetEnv += ConfigDlgActor_ExecuteResetEnv;
                // 검색어 지우기
                ((Hsl.Dlg.ConfigDlg)Dlg).ExecuteRemoveSearch += ConfigDlgActor_ExecuteRemoveSearch;
            }

            return true;
        }


        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The dialog set id is 0 and the engine set id is this actor's SetId. IsKinsoku is
            // passed by value, so changing the property after this call does not affect a
            // converter that already exists.
            return new ConfigDlgParameterSetConvert(0, SetId, IsKinsoku);
        }

        
        /// <summary>
        /// 초기화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ConfigDlgActor_ExecuteResetEnv(object sender, RoutedEventArgs e)
        {
            // Runs from the dialog's ExecuteResetEnv event. With no current frame the handler
            // returns without running the action and without setting the app-wide reset flag.
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            // 리셋 환경
            HncParameterSetModule.HncAction resetEnv = frame.CreateAction(34821);
            // The action is executed with no parameter set and is disposed right after.
            resetEnv.Execute(null);
            // Dispose comes before SetResetEnv(true), so the flag is raised only after the
            // action's Execute call has returned.
            resetEnv.Dispose();

            // 리셋 액션이 있으면 free, new_blank 에서 별도 체크 필요 없음.
            HslApp.Instance.SetResetEnv(true);
        }


        /// <summary>
        /// 검색어 지우기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ConfigDlgActor_ExecuteRemoveSearch(object sender, RoutedEventArgs e)
        {
            // Looks the command up by name. A missing command, or one that is not an HslCommand,
            // becomes null through the as cast and ends the handler before any actor is made.
            HslCommand cmd = HslApp.CommandManager.GetCommand("RemoveSearchHistoryDlg") as HslCommand;

            if (null == cmd)
            {
                return;
            }


            // A new actor is created on each click and initialized with the looked-up command; it
            // is separate from this dialog actor.
            RemoveSearchHistoryDlgActor actor = new RemoveSearchHistoryDlgActor();
            actor.Init(cmd);

            // This tests the config actor's own IsInit, not the new actor's. When it is false the
            // handler returns before any parameter set is created.
            if (false == this.IsInit)
            {
                return;
            }

            // GetDefault takes the set by ref to fill it. When it returns false, the set and the
            // actor are disposed and the flow stops.
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(40960);
            if (false == actor.GetDefault(ref set))
            {
                set.Dispose();
                actor.Dispose();
                return;
            }

            // Modify also takes the set by ref. A return of 0 ends the flow without Execute; any
            // other value, such as 1, goes on to Execute with the set as Modify left it.
            int ret = actor.Modify(ref set);
            if (ret == 0)
            {
                // Because Modify can replace the set through ref, the set is null-checked before
                // Dispose on this path.
                if (null != set)
                {
                    set.Dispose();
                }

                actor.Dispose();
                return;
            }

            // Execute receives the set after Modify, and both the set and the actor are disposed
            // once it returns.
            actor.Execute(set);

            set.Dispose();
            actor.Dispose();
        }


        /// <summary>
        /// ConfigDlg의 ParameterSetConvert 역할.
        /// </summary>
        private class ConfigDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Id for the dialog-side set that ToDlgSet creates; ConfigDlgActor passes 0.
            /// </summary>
            private int dlgSetId;

            /// <summary>
            /// Id for the engine-side set that ToEngineSet creates, taken from the owning actor's
            /// SetId.
            /// </summary>
            private int engineSetId;

            /// <summary>
            /// Selects caret move mode 2 when true and 0 when false in ToDlgSet; ToEngineSet does
            /// not read it.
            /// </summary>
            private bool m_IsKinsoku;
            #region IParameterSetConverter 멤버

            public ConfigDlgParameterSetConvert(int dlgSetId, int engineSetId, bool isKinsoku)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
                this.m_IsKinsoku = isKinsoku;
            }


            /// <summary>
            /// Builds a new dialog set from the full engine configuration set. The caret fields
            /// come first. Then each of the five sub-sets is fetched with GetItemSet and flattened
            /// in when it is not null. A missing sub-set leaves its dialog keys unwritten rather
            /// than zeroed.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToDlgSet(HncParameterSetModule.HncParameterSet engineSet)
            {
                HncParameterSetModule.HncParameterSet dlgSet = new HncParameterSetModule.HncParameterSet(dlgSetId);

                // Example: InputRuleDlgActor creates the converter with isKinsoku true, so the
                // dialog gets mode 2; a plain ConfigDlgActor gives 0.
                uint caretMoveMode = 0;
                if (m_IsKinsoku)
                {
                    caretMoveMode = 2;
                }
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_CARET_MOVE_MODE, 6, caretMoveMode);

                // The delete mode is copied only when the engine set holds the item; otherwise the
                // dialog key is not written. ToEngineSet writes neither caret value back, so both
                // travel only from engine to dialog.
                if (engineSet.ItemExist((int)HslActionModule.SPARM.HACT_CONFIG_BEFORE_DELETE_DOC_CONTROL))
                {
                    dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_CARET_DELETE_MODE, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_BEFORE_DELETE_DOC_CONTROL));

                }

                // 편집 설정
                HncParameterSetModule.HncParameterSet edit = engineSet.GetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_EDIT);
                // Each sub-set is handed to its helper only when present, and the helpers repeat
                // the null check themselves.
                if (null != edit)
                {
                    ToDlgSetEdit(edit, dlgSet);
                }

                // 열기/저장 설정
                HncParameterSetModule.HncParameterSet file = engineSet.GetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_FILE);
                if (null != file)
                {
                    ToDlgSetFile(file, dlgSet);
                }

                // 작성자 정보
                HncParameterSetModule.HncParameterSet info = engineSet.GetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_INFOMATION);
                if (null != info)
                {
                    ToDlgSetInfo(info, dlgSet);
                }

                // 글꼴 서식
                HncParameterSetModule.HncParameterSet font = engineSet.GetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_FONT);
                if (null != font)
                {
                    ToDlgSetFont(font, dlgSet);
                }

                // 기타
                HncParameterSetModule.HncParameterSet etc = engineSet.GetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_ETC);
                if (null != etc)
                {
                    ToDlgSetEtc(etc, dlgSet);
                }

                return dlgSet;
            }


            /// <summary>
            /// Creates a new engine set and attaches all five sub-sets every time, reading each
            /// dialog key whether or not ToDlgSet wrote it. Several steps also push settings onto
            /// FrameSite and the recent manager while they run, so calling this method applies
            /// those settings even if the returned set is never used.
            /// </summary>
            public HncParameterSetModule.HncParameterSet ToEngineSet(HncParameterSetModule.HncParameterSet dlgSet)
            {
                HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(engineSetId);

                // 편집
                ToEngineSetEdit(dlgSet, engineSet);

                // 열기/저장
                ToEngineSetFile(dlgSet, engineSet);

                // 작성자
                ToEngineSetInfo(dlgSet, engineSet);

                // 글꼴 서식
                ToEngineSetFont(dlgSet, engineSet);

                // 기타
                ToEngineSetEtc(dlgSet, engineSet);

                return engineSet;
            }


            /// <summary>
            /// 편집
            /// </summary>
            /// <param name="engineSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetEdit(HncParameterSetModule.HncParameterSet engineSet,
                HncParameterSetModule.HncParameterSet dlgSet)
            {
                // Here engineSet is the edit sub-set, not the full configuration set; a null
                // sub-set writes nothing.
                if (null == engineSet)
                {
                    return;
                }

                // 최근에 작업한 한웹 문서 @ appset
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_RECENT_FILE_LIST, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_SHOW_RECENT_FILE_LIST));

                // 최근에 사용한 파일 개수 @ 목록 최대값
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_MAX_RECENT_FILE_COUNT, 8, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_MAX_RECENT_FILE_COUNT));

                // 다른 app 최근 목록
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_OTHERAPP_RECENT_FILE_LIST, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USE_OTHERAPP_RECENT_FILE_LIST));

                // 커서 선택 시 화면 스크롤
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_REDRAW_OPERATION, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_REDRAW_OPERATION));

                // 주석 채움 표시 사용함
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_ADDMARK_FILL, 8, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ADDMARK_FILL));

                // 전체 문서의 HTML ALT 태그 새로 설정
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_ALTANATIVE_TEXT, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ALTANATIVE_TEXT));

                // 문서 변경 시 페이지 앞 쪽 옵션으로 돌아가기
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_SAVE_TOGETHER, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_TOGETHER_SAVE_VERSION));

                // 날짜 형식을 사용방식 바꾸기
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_DATEFORMAT, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_HIDE_DATEFORMAT));

                //보안 규칙을  현재문서에만 적용하기
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_SETSOSIORCMODE, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_SHOW_SETSOSIORCMODE));

                // The two extra option values are copied unchanged in both directions, and this
                // class does not interpret them.
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_EDIT_EXTRA_OPTION1, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_EDIT_EXTRA_OPTION1));

                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_EDIT_EXTRA_OPTION2, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_EDIT_EXTRA_OPTION2));
            }


            /// <summary>
            /// 편집
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="engineSet"></param>
            private void ToEngineSetEdit(HncParameterSetModule.HncParameterSet dlgSet,
                HncParameterSetModule.HncParameterSet engineSet)
            {
                // The sub-set is built fresh, filled key by key from the dialog set, and attached
                // at the end. Nothing from the earlier engine sub-set is carried over.
                HncParameterSetModule.HncParameterSet edit =
                    new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_EDIT);

                // 최근 문서 사용 여부
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_SHOW_RECENT_FILE_LIST, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_RECENT_FILE_LIST));
                // FrameSite gets true only when the dialog value is exactly 1. A value such as 2
                // gives false here, although the sub-set stores it unchanged. The other-app flag
                // below treats any non-zero value as true.
                HslApp.ControlEngine.FrameSite.IsShowRecentFileList = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_RECENT_FILE_LIST) == 1);

                // 목록의 최대값 - [최근 목록 수] conbobox 값
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_MAX_RECENT_FILE_COUNT, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_MAX_RECENT_FILE_COUNT));
                // 목록의 최대값 적용
                HslApp.ControlEngine.FrameSite.MaxRecentFileCount = (int)dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_MAX_RECENT_FILE_COUNT);

                // 다른 app 최근 목록
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USE_OTHERAPP_RECENT_FILE_LIST, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_OTHERAPP_RECENT_FILE_LIST));
                // Any non-zero value turns the FrameSite flag on; for example, 1 and 2 both give
                // true.
                HslApp.ControlEngine.FrameSite.UseOtherAppRecentFileList = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_OTHERAPP_RECENT_FILE_LIST) != 0);

                // 커서 선택시 화면스크롤
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_REDRAW_OPERATION, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_REDRAW_OPERATION));

                // 주석 채움 표시 사용함
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ADDMARK_FILL, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_ADDMARK_FILL));

                // 전체 문서의 HTML ALT 태그 새로 설정
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ALTANATIVE_TEXT, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_ALTANATIVE_TEXT));

                // 문서 변경 시 페이지 앞 쪽 옵션으로 돌아가기
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_TOGETHER_SAVE_VERSION, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_SAVE_TOGETHER));

                // 날짜 형식을 사용방식 바꾸기
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_HIDE_DATEFORMAT, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_DATEFORMAT));

                //보안 규칙을  현재문서에만 적용하기
                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_SHOW_SETSOSIORCMODE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_SETSOSIORCMODE));

                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_EDIT_EXTRA_OPTION1, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_EDIT_EXTRA_OPTION1));

                edit.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_EDIT_EXTRA_OPTION2, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_EDIT_EXTRA_OPTION2));

                // The sub-set's own id comes from the ACT enum, while the key it is stored under
                // comes from the SPARM enum; ToDlgSet reads it back with that SPARM key.
                engineSet.SetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_EDIT, edit);
            }

            /// <summary>
            /// 열기/저장
            /// </summary>
            /// <param name="engineSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetFile(HncParameterSetModule.HncParameterSet engineSet,
                HncParameterSetModule.HncParameterSet dlgSet)
            {
                // Here engineSet is the file sub-set. With null nothing is written, including the
                // open-path fallback below.
                if (null == engineSet)
                {
                    return;
                }

                // 새문서 열기 action 시 문서 서식 사용
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_NEW_DOCUMENT, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_FILE_TYPE));

                // 쪽 시작
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_START_OF_NUMBERING, engineSet.GetString((int)HslActionModule.SPARM.HACT_CONFIG_NEW_DEFAULT_DOC_PATH));

                // 최근 목록 표시
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FILE_LIST, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_SHOW_RECENT_FILE_LIST));

                // 최근 목록 개수
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FILE_COUNT, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_RECENT_FILE_COUNT));

                // 다른 app 최근 목록
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_OHTERAPP_LIST, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_USE_OHTERAPP_FILE_LIST));

                // This value is only read from the engine. ToEngineSetFile has no matching write,
                // so the sub-set it builds leaves the item out.
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_SAVE_POINTBOOK, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_POINTTEXTBOOK));

                // 생성된 분산처리 파일을 자동으로 병합
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_GATHER_DISTRIBUTE, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_PROCESSING));

                // 적용 단위
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_APPLY_UNIT, 9, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_UNIT));

                // The four distributed-processing options are copied unchanged. ToEngineSetFile
                // writes them back with the same numeric arguments: 6 for the first two and 8 for
                // the last two.
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_DEFAULT_SAVE, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_DEFAULT_SAVE));

                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_ONLY_HWP, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_ONLY_HWP));

                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_AVGROW, 8, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_USE_AVGROW));

                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_MSG, 8, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_SHOW_MSG));

                // 새 기본 폴더
                string strNewDefaultDocPath = engineSet.GetString((int)HslActionModule.SPARM.HACT_LAST_OPEN_FILE_PATH);

                // 빈값이라면, 기본 폴더 경로를 구해서 기본 폴더로 강제를 한다.
                if (string.IsNullOrEmpty(strNewDefaultDocPath))
                {
                    // The subfolder name depends on the TFOffice framework option: the English
                    // name when the option is set, the Korean name otherwise.
                    string strPersonName = null;
                    if (HslApp.ControlEngine.Framework.IsOption("TFOffice"))
                        strPersonName = "Personal Templates";
                    else
                        strPersonName = "개인 서식 파일";

                    // Example: with TFOffice set and the Personal folder at <Documents>, the path
                    // becomes <Documents>\Personal Templates. The separator is a literal backslash
                    // rather than Path.Combine.
                    strNewDefaultDocPath = string.Format("{0}\\{1}",
                                            Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                                            strPersonName);
                }
                // Because of the fallback, the dialog receives a non-empty open path whenever this
                // helper gets past its null check.
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_OPEN_PATH, strNewDefaultDocPath);
            }

            /// <summary>
            /// 열기/저장
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="engineSet"></param>
            private void ToEngineSetFile(HncParameterSetModule.HncParameterSet dlgSet,
                HncParameterSetModule.HncParameterSet engineSet)
            {
                // Built fresh and attached under HACT_CONFIG_FILE at the end, in the same way as
                // the edit sub-set.
                HncParameterSetModule.HncParameterSet file =
                    new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_FILE);

                // 새문서 열기 action 시 문서 서식 사용
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_FILE_TYPE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_NEW_DOCUMENT));

                // 쪽 시작
                if (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_NEW_DOCUMENT) != 0)
                {
                    // The dialog's HDCF_START_OF_NUMBERING string is kept only while
                    // HDCF_NEW_DOCUMENT is non-zero. Example: with HDCF_NEW_DOCUMENT 0, any text
                    // in that field is dropped and the engine sub-set gets an empty default path.
                    file.SetString((int)HslActionModule.SPARM.HACT_CONFIG_NEW_DEFAULT_DOC_PATH, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_START_OF_NUMBERING));
                }
                else
                {
                    file.SetString((int)HslActionModule.SPARM.HACT_CONFIG_NEW_DEFAULT_DOC_PATH, string.Empty);
                }

                // 최근 목록 표시
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_SHOW_RECENT_FILE_LIST, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FILE_LIST));

                // 최근 목록 개수
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_RECENT_FILE_COUNT, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FILE_COUNT));

                // 다른 app 최근 목록
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_NEW_USE_OHTERAPP_FILE_LIST, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_OHTERAPP_LIST));

                // 생성된 분산처리 파일을 자동으로 병합
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_PROCESSING, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_GATHER_DISTRIBUTE));

                // 적용단위
                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_UNIT, 9, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_APPLY_UNIT));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_DEFAULT_SAVE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_DEFAULT_SAVE));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_ONLY_HWP, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_ONLY_HWP));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_USE_AVGROW, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_AVGROW));

                file.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_DISTRIBUTED_SHOW_MSG, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_SHOW_MSG));

                // 문서 기본 폴더
                file.SetString((int)HslActionModule.SPARM.HACT_LAST_OPEN_FILE_PATH, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_OPEN_PATH));

                // The open path written just above may be the fallback folder from ToDlgSetFile.
                // After one round trip, that folder is therefore stored as
                // HACT_LAST_OPEN_FILE_PATH even when the engine had none.
                engineSet.SetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_FILE, file);
            }

            /// <summary>
            /// 작성자 설정
            /// </summary>
            /// <param name="engineSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetInfo(HncParameterSetModule.HncParameterSet engineSet,
                HncParameterSetModule.HncParameterSet dlgSet)
            {
                // Here engineSet is the author sub-set. With null, the dialog gets no name, no
                // signatures and no other author fields.
                if (null == engineSet)
                {
                    return;
                }

                // 이름
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_NAME, engineSet.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_NAME));

                // 소속
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_Affiliation, engineSet.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_Affiliation));

                // 부서
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_Department, engineSet.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_Department));

                // 직위
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_Position, engineSet.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_Position));

                // 서명 세트
                HncParameterSetModule.HncParameterArray array =
                    engineSet.GetItemArray((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATUREARRAY);
                // The signature array is converted only when present; without it the dialog set
                // has no HDCF_AUTHORINFO_SIGNATUREARRAY item.
                if (null != array)
                {
                    int nCount = array.GetCount();
                    // The target array has the same count, and each converted item is stored at
                    // the same index, so order is kept.
                    HncParameterSetModule.HncParameterArray res =
                        new HncParameterSetModule.HncParameterArray(nCount);

                    for (int i = 0; i < nCount; ++i)
                    {
                        HncParameterSetModule.HncParameterSet one =
                            array.GetItemSet(i);

                        // A new dialog-side set is made for each signature, using the
                        // HDCF_AUTHORINFO_SIGNATURESET value as its id.
                        HncParameterSetModule.HncParameterSet signature =
                            new HncParameterSetModule.HncParameterSet((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_SIGNATURESET);

                        // The first four fields are copied as ints and the remaining thirteen as
                        // strings.
                        signature.SetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_SIGTYPE, 4, one.GetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_SIGTYPE));
                        signature.SetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_TOWHERE, 4, one.GetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_TOWHERE));
                        signature.SetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_BEHIND, 4, one.GetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_BEHIND));
                        signature.SetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_ORIGINALFORMAT, 4, one.GetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_ORIGINALFORMAT));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_AUTONUMTYPE, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_AUTONUMTYPE));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_FORMSARRAY, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_FORMSARRAY));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_BULLETCODE, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_BULLETCODE));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_STARTAT, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_STARTAT));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_FORMSTRING, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_FORMSTRING));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_PRESTRING, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_PRESTRING));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_NOTENAME, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_NOTENAME));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_BOOKMARK, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_BOOKMARK));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_HEADING, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_HEADING));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_CATION, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_CATION));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_CATADDALL, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_CATADDALL));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_ANNOTATIONPRE, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_ANNOTATIONPRE));
                        signature.SetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_ANNOTATIONAFTER, one.GetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_ANNOTATIONAFTER));

                        // The converted set goes at index i of the new array.
                        res.SetItemSet(i, signature);
                    }

                    // 서명 배열
                    dlgSet.SetItemArray((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_SIGNATUREARRAY, res);
                }
            }

            /// <summary>
            /// 작성자 설정
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="engineSet"></param>
            private void ToEngineSetInfo(HncParameterSetModule.HncParameterSet dlgSet,
                HncParameterSetModule.HncParameterSet engineSet)
            {
                // Built fresh and attached under HACT_CONFIG_INFOMATION. The four text fields and
                // the signature array come only from the dialog set.
                HncParameterSetModule.HncParameterSet info =
                    new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_INFOMATION);

                // 이름
                info.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_NAME, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_NAME));

                // 소속
                info.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_Affiliation, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_Affiliation));

                // 부서
                info.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_Department, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_Department));

                // 직위
                info.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_Position, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_Position));

                // 서명세트
                HncParameterSetModule.HncParameterArray res = dlgSet.GetItemArray((int)HslDlgModule.SPARM.HDCF_AUTHORINFO_SIGNATUREARRAY);
                // The count of the dialog's signature array sizes the engine array; an empty
                // dialog array gives an empty engine array.
                int nCount = res.GetCount();
                HncParameterSetModule.HncParameterArray array =
                    new HncParameterSetModule.HncParameterArray(nCount);

                for (int i = 0; i < nCount; ++i)
                {
                    HncParameterSetModule.HncParameterSet one =
                        res.GetItemSet(i);

                    // Each engine-side signature set uses the ACT enum's
                    // HACT_CONFIG_AUTHORINFO_SIGNATURESET id, while the dialog side used the SPARM
                    // value.
                    HncParameterSetModule.HncParameterSet signatureset =
                        new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_AUTHORINFO_SIGNATURESET);

                    // The field list mirrors ToDlgSetInfo key for key, four ints then thirteen
                    // strings, so a round trip keeps every signature field.
                    signatureset.SetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_SIGTYPE, 4, one.GetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_SIGTYPE));
                    signatureset.SetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_TOWHERE, 4, one.GetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_TOWHERE));
                    signatureset.SetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_BEHIND, 4, one.GetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_BEHIND));
                    signatureset.SetInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_ORIGINALFORMAT, 4, one.GetInt((int)HslDlgModule.SPARM.HDCF_SIGNATURE_ORIGINALFORMAT));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_AUTONUMTYPE, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_AUTONUMTYPE));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_FORMSARRAY, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_FORMSARRAY));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_BULLETCODE, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_BULLETCODE));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_STARTAT, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_STARTAT));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_FORMSTRING, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_FORMSTRING));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_PRESTRING, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_PRESTRING));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_NOTENAME, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_NOTENAME));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_BOOKMARK, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_BOOKMARK));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_HEADING, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_HEADING));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_CATION, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_CATION));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_CATADDALL, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_CATADDALL));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_ANNOTATIONPRE, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_ANNOTATIONPRE));
                    signatureset.SetString((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATURESET_ANNOTATIONAFTER, one.GetString((int)HslDlgModule.SPARM.HDCF_SIGNATURE_ANNOTATIONAFTER));

                    array.SetItemSet(i, signatureset);
                }

                // The array goes into the info sub-set first, and the info sub-set is then
                // attached to the engine set.
                info.SetItemArray((int)HslActionModule.SPARM.HACT_CONFIG_AUTHORINFO_SIGNATUREARRAY, array);
                engineSet.SetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_INFOMATION, info);
            }

            /// <summary>
            /// 글꼴 서식
            /// </summary>
            /// <param name="engineSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetFont(HncParameterSetModule.HncParameterSet engineSet,
                HncParameterSetModule.HncParameterSet dlgSet)
            {
                // Here engineSet is the font sub-set, but only the list-kind value comes from it.
                // The other four dialog values are read from live FrameSite properties, with
                // booleans turned into 1 or 0.
                if (null == engineSet)
                {
                    return;
                }

                // 글꼴 목록 - ~~~ 글자 모양 보여주기
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_FONTNAME_PREVIEW, 6, HslApp.ControlEngine.FrameSite.IsFontNamePreview ? 1u : 0);

                // 최근 사용한 글꼴 - 맨 위 바로가기 사용
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FONT_NAME, 6, HslApp.ControlEngine.FrameSite.HasRecentFontName ? 1u : 0);

                // 목록의 최대 개수 - 설정 개수
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_MAX_RECENT_FONT_COUNT, 8, (uint)HslApp.ControlEngine.FrameSite.MaxRecentFontCount);

                // 설정 개수 분류 - 분류 표시
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_FONT_CATEGORY_FONTNAME_COMBO, 6, HslApp.ControlEngine.FrameSite.IsCategoryFontNameCombo ? 1u : 0);

                // 글꼴 목록 분류 기본 항목
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_FONT_CATEGORY_LIST_KIND, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CATEGORY_FONT_LIST_KIND));
            }

            /// <summary>
            /// 글꼴 서식
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="engineSet"></param>
            private void ToEngineSetFont(HncParameterSetModule.HncParameterSet dlgSet,
                HncParameterSetModule.HncParameterSet engineSet)
            {
                // Each setting below is applied to FrameSite first and then stored in the sub-set,
                // both from the same dialog value. Booleans are true for any non-zero value.
                HncParameterSetModule.HncParameterSet font =
                    new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_FONT);

                // 글꼴 목록
                HslApp.ControlEngine.FrameSite.IsFontNamePreview = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_FONTNAME_PREVIEW) != 0);
                font.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_FONTNAME_PREVIEW, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_FONTNAME_PREVIEW));

                // 최근 사용한 글꼴
                HslApp.ControlEngine.FrameSite.HasRecentFontName = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FONT_NAME) != 0);
                font.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_RECENT_FONT_NAME, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_RECENT_FONT_NAME));

                // 목록의 최대 개수
                HslApp.ControlEngine.FrameSite.MaxRecentFontCount = (int)dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_MAX_RECENT_FONT_COUNT);
                // The unsigned dialog count is cast to int for FrameSite and stored unchanged as a
                // uint in the sub-set.
                font.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_MAX_RECENT_FONT_COUNT, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_MAX_RECENT_FONT_COUNT));

                // 목록 분류
                HslApp.ControlEngine.FrameSite.IsCategoryFontNameCombo = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_FONT_CATEGORY_FONTNAME_COMBO) != 0);
                font.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_FONT_CATEGORY_FONTNAME_COMBO, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_FONT_CATEGORY_FONTNAME_COMBO));

                // 분류 글꼴 목록 - 기본 항목
                font.SetUInt((int)HslActionModule.SPARM.HACT_CATEGORY_FONT_LIST_KIND, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_FONT_CATEGORY_LIST_KIND));

                // Attached under HACT_CONFIG_FONT, the key ToDlgSet looks up, although
                // ToDlgSetFont takes only the list kind from it.
                engineSet.SetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_FONT, font);
            }

            /// <summary>
            /// 엔진-> 대화상자처리.
            /// -기타-
            /// </summary>
            /// <param name="engineSet"></param>
            /// <param name="dlgSet"></param>
            private void ToDlgSetEtc(HncParameterSetModule.HncParameterSet engineSet,
                HncParameterSetModule.HncParameterSet dlgSet)
            {
                // Here engineSet is the misc sub-set. The auto-save value is stored in the dialog
                // as one less than the engine value, and ToEngineSetEtc adds one back. Example:
                // engine 3 becomes dialog 2, and dialog 2 returns as engine 3.
                if (null == engineSet)
                {
                    return;
                }

                // 에러체크 툴팁 표시
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_ERROR_CHECK_TOOLTIP, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ERROR_CHECK_TOOLTIP));

                // 컨트롤 도움말 사용
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_CONTROL_TIP, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USE_CONTROL_TIP));

                // 파일 잠김 해제 방식
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_FILE_RELEASE_SYSTEM, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_FILE_RELEASE_SYSTEM));

                // Copied unchanged in both directions, like the edit extra options.
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_ETC_EXTRA_OPTION, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ETC_EXTRA_OPTION));

                // 30분마다 실시간 자동저장 옵션 설정
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_AUTO_SAVE, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTO_SAVE) - 1);

                // 저장 경로 설정
                dlgSet.SetString((int)HslDlgModule.SPARM.HDCF_SAVE_PATH, engineSet.GetString((int)HslActionModule.SPARM.HACT_CONFIG_SAVE_PATH));

                // 불러오기 경로 설정
                HncParameterSetModule.HncParameterArray arrLoadPath =
                    engineSet.GetItemArray((int)HslActionModule.SPARM.HACT_CONFIG_LOAD_PATH);
                // The load path array is copied only when present. Each string goes into a new
                // array of the same count at the same index.
                if (null != arrLoadPath)
                {
                    int nCount = arrLoadPath.GetCount();
                    HncParameterSetModule.HncParameterArray array =
                        new HncParameterSetModule.HncParameterArray(nCount);
                    for (int i = 0; i < nCount; ++i)
                    {
                        array.SetString(i, arrLoadPath.GetString(i));
                    }
                    dlgSet.SetItemArray((int)HslDlgModule.SPARM.HDCF_LOAD_PATH, array);
                }

                // 대화상자 최근 문서 우선 보이기
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_RECENTFILE_LAUNCHER_USE, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_RECENTFILE_LAUNCHER_USE));

                // 말풍선 사용
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_BALLOON_TIP, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USEBALLOONTIP));

                // 토스트 알림 사용
                dlgSet.SetUInt((int)HslDlgModule.SPARM.HDCF_USE_TOASTMSG, 6, engineSet.GetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USETOASTMSG));

            }


            /// <summary>
            /// 대화상자-> 엔진처리
            /// 기타
            /// </summary>
            /// <param name="dlgSet"></param>
            /// <param name="engineSet"></param>
            private void ToEngineSetEtc(HncParameterSetModule.HncParameterSet dlgSet,
                HncParameterSetModule.HncParameterSet engineSet)
            {
                // Built fresh and attached under HACT_CONFIG_ETC. Besides filling the sub-set,
                // this step updates the recent manager and two FrameSite flags.
                HncParameterSetModule.HncParameterSet etc =
                    new HncParameterSetModule.HncParameterSet((int)HslActionModule.ACT.HACT_CONFIG_ETC);

                // 에러체크 툴팁 표시
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ERROR_CHECK_TOOLTIP, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_ERROR_CHECK_TOOLTIP));

                // 컨트롤 도움말 사용
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USE_CONTROL_TIP, 8, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_CONTROL_TIP));

                // 파일 잠김 해제 방식
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_FILE_RELEASE_SYSTEM, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_FILE_RELEASE_SYSTEM));

                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_ETC_EXTRA_OPTION, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_ETC_EXTRA_OPTION));

                // 30분마다 실시간 자동저장 옵션 설정
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_AUTO_SAVE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_AUTO_SAVE) + 1);

                // 저장 경로 설정
                etc.SetString((int)HslActionModule.SPARM.HACT_CONFIG_SAVE_PATH, dlgSet.GetString((int)HslDlgModule.SPARM.HDCF_SAVE_PATH));

                // 불러오기 경로 설정
                HncParameterSetModule.HncParameterArray res =
                    dlgSet.GetItemArray((int)HslDlgModule.SPARM.HDCF_LOAD_PATH);
                // The load path item is written only when the dialog set has the array; otherwise
                // the sub-set has no load path.
                if (null != res)
                {
                    int nCount = res.GetCount();
                    HncParameterSetModule.HncParameterArray array =
                        new HncParameterSetModule.HncParameterArray(nCount);
                    for (int i = 0; i < nCount; ++i)
                    {
                        array.SetString(i, res.GetString(i));
                    }
                    etc.SetItemArray((int)HslActionModule.SPARM.HACT_CONFIG_LOAD_PATH, res);
                }

                // 대화상자 최근 문서 우선 보이기
                HslApp.ControlEngine.RecentManager.AddLauncherDontShowAgain(HslApp.ControlEngine.PathManager.AppName, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_RECENTFILE_LAUNCHER_USE) == 0);
                // The launcher flag is inverted for the recent manager: a dialog value of 0 passes
                // true, and any non-zero value passes false. The unchanged value is also stored in
                // the sub-set.
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_RECENTFILE_LAUNCHER_USE, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_RECENTFILE_LAUNCHER_USE));

                // 말풍선 사용
                HslApp.ControlEngine.FrameSite.IsBallonTip = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_BALLOON_TIP) != 0);
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USEBALLOONTIP, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_BALLOON_TIP));

                // 토스트 알림 사용
                HslApp.ControlEngine.FrameSite.IsShowToastTip = (dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_TOASTMSG) != 0);
                // The raw dialog value goes into the sub-set, while FrameSite.IsShowToastTip just
                // above received the non-zero test.
                etc.SetUInt((int)HslActionModule.SPARM.HACT_CONFIG_USETOASTMSG, 6, dlgSet.GetUInt((int)HslDlgModule.SPARM.HDCF_USE_TOASTMSG));

                // Attached under HACT_CONFIG_ETC, where ToDlgSet looks for the misc sub-set.
                engineSet.SetItemSet((int)HslActionModule.SPARM.HACT_CONFIG_ETC, etc);
            }

            #endregion
        }
    }
}

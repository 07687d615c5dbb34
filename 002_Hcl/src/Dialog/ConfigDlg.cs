/*
 * Implements a multi-tab settings dialog for a spreadsheet application, built from the layout file
 * passed to the base constructor. On init, each tab's controls are located by name, bound to
 * entries of the shared parameter set `Set` under `ItemId` keys, and given handlers that enable or
 * disable dependent controls. On OK, `OnOK` runs each tab's apply step in a fixed order and then
 * the custom-list step, before handing over to the base class. Some values go straight to
 * `Engine.FrameSite`, `Engine.RecentManager` or `Engine.Framework` rather than into `Set`.
 * External work (registry rollback, search history removal, PDF driver names, list import) is
 * reached only through this class's events.
 */
using System;
using System.Windows;
using Hnc.Office.Dlg;
using Hcl.Define;
using Hcl.Widgets;
using Hnc.Controls.Manager;

using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Data = Hnc.Controls.Data;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
    internal partial class ConfigDlg : HclRangePickableDlg
    {
        
        /// <summary>
        /// Identifiers for item sets; only `Main` is declared.
        /// </summary>
        public enum SetId
        {
            // ITEM 셋 식별자
            Main = 0,
        };

        /// <summary>
        /// Keys into `Set`, cast to short or int when read or written. Entries without an explicit
        /// value continue from the previous one. So `IDC_DefaultExcelSaveType` is 38, and the five
        /// font entries run from 42 to 46, leaving no gap before the explicit 47. The
        /// `IDC_IsChage*` entries are flags raised when the matching tab is visited.
        /// </summary>
        public enum ItemId
        {
            None = -1,
            IDC_SheetCount = 0,             // 처음 시트의 개수
            ID_FontType = 1,                // 글꼴
            ID_FontSize = 2,                // 글자 크기
            IDC_IsShowEditBar = 3,          // 수식 입력줄표시
            IDC_IsShowStatusBar = 4,        // 상태 표시줄
            IDC_IsShowCellRow = 5,          // 행/열 머리글
            IDC_IsShowCellCol = 6,
            IDC_IsCirCularRow = 7,          // 행 원형 표시
            IDC_IsShowFunctionTooltip = 8,  // 함수설명표시
            IDC_Memo = 9,                   // 메모표시 (없음, 메모만, 모두)
            IDC_IsHeading = 10,             // 눈금, 표제
            IDC_IsZero = 11,                // 0
            IDC_IsPageBreak = 12,           // 구분선
            IDC_IsGridLine = 13,            // 눈금선
            IDC_IsFormula = 14,             // 수식, 값
            IDC_IsSheetDirectionChange = 15,// 왼쪽에서 오른쪽, 오른쪽에서 왼쪽
            ID_GridLineColor = 16,          // 눈금선 색
            IDC_IsHorzScroll = 17,          // 수평 이동 막대
            IDC_IsVertScroll = 18,          // 수직 이동 막대
            IDC_IsSheetTab = 19,            // 시트 탭
            IDC_IsChageDisplay = 20,		// 표시설정 변경여부
            //	편집  설정 Control ID
            IDC_IsRecentFiles = 21,         // 최근 파일 목록 표시
            IDC_RecentFileListCount = 22,   // 표시 개수
            IDC_IsRecentTempFiles = 23,     // 최근에 사용한 문서에 임시 파일을 포함시킨다.
            IDC_ViewAllDocuments = 24,      // 모든 문서 표시
            IDC_IsInCellEditing = 25,       // 셀 내 편집 허용
            IDC_IsAutoPercent = 26,         // 자동 백분율 입력
            IDC_IsMoveRange = 27,           // 잘라내기, 복사 또는 채우기 기능 범위를 이동할 때 경고 메시지 표시
            IDC_IsMoveRangeWarn = 28,		// 경고 메시지 표시
            IDC_IsEnterMoves = 29,          // 입력 후 셀 선택 고정
            IDC_EnterMovesDirection = 30,   // 방향 설정(아래로, 오른쪽으로, 위로, 왼쪽으로)
            IDC_IsAutoComplete = 31,        // 셀 내용을 자동으로 완성
            IDC_IsEditMergeCellEnter = 32,  // Enter 키 연속 입력 시 병합 셀 내에서 커서 이동(한셀 전용)
            IDC_IsChageEdit = 33,           // 편집설정 변경여부
            //	파일 Control ID
            IDC_IsMakeBackupFile = 34,      // 백업 파일 만들기
            IDC_BackupFileSavePath = 35,    // 백업 파일 저장 경로
            IDC_IsTempFilesMsg = 36,        // 문서 손상 대비 임시 파일
            IDC_IsDefaultExcelSave = 37,    // 열려 있는 모든 HCell 문서에 대한 파일 형식 기본값 설정
            IDC_DefaultExcelSaveType,		// 저장 형식
            IDC_IsAutoSave = 39,            // 자동 저장 허용
            IDC_AutoSaveInterval = 40,      // 자동 저장 시간 간격
            IDC_IsChageFile = 41,           // 파일설정 변경여부
            //	글꼴 설정 Control ID
            IDC_IsFontPreView,				// 미리보기(글꼴 및 글꼴 크기 콤보 박스)
            IDC_IsRecentFontView,			// 최근 사용한 글꼴
            IDC_RecentFontViewCount,		// 표시 개수
            IDC_FontCategoryView,			// 글꼴 콤보 그룹 보기
            IDC_IsChageFont,				// 글꼴 설정 변경 여부
            //	수식 Control ID
            IDC_AutoRecalc = 47,            // 계산 방법
            IDC_IsIterCalc = 48,            // 반복 계산 허용
            IDC_MaxIterCount = 49,          // 최대 반복 회수
            IDC_MaxChangeCount = 50,        // 최대 변경
            IDC_IsRecalcNow = 51,           // 계산(수식이 변경된 수식만)
            IDC_IsRecalcAll = 52,           // 계산(수식이 연결된 수식 전체)
            IDC_IsUseAutoFill = 53,         // 빈셀을 사용한 흐름 계산
            IDC_IsUseDate1904 = 54,         // 1904 체계 사용
            IDC_IsUseAutoExpandFormula = 55,	// 새 수식 자동 확장 사용
            IDC_IsExpandFormulaToRight = 56,    // 새 수식 확장 방향 설정
            IDC_IsChageCalc = 57,               // 수식설정 변경 여부
            IDC_ChkAutoUpdateExternRef = 58,    // 외부 참조 자동 갱신
            //	사용자 지정 추가 목록 Control ID
            ID_CustomItems = 59,            // 사용자 목록 항목
            ID_FixedItemCount = 60,         // 고정 항목 수
            ID_RefString = 61,              // 가져오기(참조)
            IDC_IsChageCustom = 62,         // 사용자 지정 변경여부
            //	기타	Control ID
            IDC_IsLivePrivew = 63,          // 실시간 미리 보기
            IDC_IsMalwareBlock = 64,        // ActiveX, OLE 개체 로드 안함.
            IDC_PDFDriver = 65,             // PDF 드라이버
            IDC_StartFileFolder = 66,       // 시작 파일 폴더
            IDC_UserName = 67,              // 사용자 이름

            ID_isOverlaySelection = 68,
            IDC_IsUseDate1904Changed = 69,
        };

        /// <summary>
        /// Upper length bound (exclusive) for the padding rule in `initMaxChangeCount`; texts of 21
        /// characters or more are left as formatted.
        /// </summary>
        const int MIN_EXP_PRECISION = 21;
        /// <summary>
        /// Number of leading characters `initMaxChangeCount` keeps from a long text before padding
        /// it with zeros.
        /// </summary>
        const int MIN_CALC_DISPLAY = 15;

        #region << Constructor / Destructor  >>

        /// <summary>
        /// Passes the layout file name to the base class, which builds the controls that `Find`
        /// looks up later.
        /// </summary>
        public ConfigDlg(Engine engine)
            : base(engine, "hcell_config_dlg.xml")
        {
        }

        /// <summary>
        /// Standard dispose pattern: a second call returns at once, and event subscribers are
        /// dropped only on explicit disposal, not from a finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Clears the events before the base class releases its resources, so the dialog
                // keeps no references to its subscribers.
                UnregisterEvent();
            }

            base.Dispose(disposing);
            // Set after the base call, so a repeated `Dispose` does not run the teardown again.
            disposed = true;
        }

        #region << Variables  >>
        // Common
        private static int startTab = 0;                    // 시작 탭 인덱스
        /// <summary>
        /// Guards `Dispose` against running twice.
        /// </summary>
        private bool disposed;

        // 기타 설정
        public event RoutedEventHandler ExecuteRemoveSearch;    // 검색기록 삭제 이벤트

        /// <summary>
        /// Invoked directly by `OnRollback_Commanding` without a null check, so a subscriber must
        /// be attached before the rollback button is pressed; its bool result is not used.
        /// </summary>
        public event Func<bool> ExecuteRegRollback;
        /// <summary>
        /// Called once by `initControl_EtcTab` to fill the PDF driver combo; a null result leaves
        /// only the "no driver" entry. It needs a subscriber before the dialog initializes.
        /// </summary>
        public event Func<string[]> GetPDFDriverNames;
        /// <summary>
        /// Receives the range text and an array of the current list captions;
        /// `OnImportList_Commanding` reads the same array back afterwards as the new list contents.
        /// </summary>
        public event Action<string, HncParameterArray> GetUserDefineList;

        #endregion

        #region << Event Call  >>
        /// <summary>
        /// Drops every subscriber of the four events declared by this class.
        /// </summary>
        private void UnregisterEvent()
        {
            ExecuteRemoveSearch = null;          // 기타 설정
            ExecuteRegRollback = null;
            GetPDFDriverNames = null;
            GetUserDefineList = null;            // 사용자 설정
        }
        #endregion

        #endregion

        #region << Event and Handler  >>
        /// <summary>
        /// Initialize Dlg : Dlg가 초기화 될 때 발생하는 이벤트
        /// </summary>
        protected override void OnInitDialog()
        {
            // The base initialization runs first, because every later step looks controls up with
            // `Find`.
            base.OnInitDialog();

            // `startTab` is static, so a dialog opened later in the same process starts on the tab
            // that was last selected.
            Tab tab = this.Find("IDC_Tab", true) as Tab;
            tab.SelectedIndex = startTab;

            // The handler is attached and then called once by hand, so the tab shown on open is
            // also marked as visited, not only tabs switched to afterwards.
            tab.BindCommanding += new EventHandler(OnTabChanged_BindCommanding);
            this.OnTabChanged_BindCommanding(tab, null);

            // The tab initializers run after the tab is selected and flagged, and each one reads
            // the values already in `Set`.
            initControl_DisplayTab();
            initControl_EditTab();
            initControl_FileTab();
            initControl_FontTab();
            initControl_CalcTab();
            initControl_CustomTab();
            initControl_EtcTab();
        }

        /// <summary>
        /// Tab이 변경 될때 발생하는 이벤트
        /// </summary>
        private void OnTabChanged_BindCommanding(object sender, EventArgs e)
        {
            // Returns for any sender that is not a `Tab`, as the manual call always passes the tab
            // itself.
            Tab tab = sender as Tab;
            if (tab == null)
            {
                return;
            }

            // Saved into the static field so the next dialog opens on this tab.
            startTab = tab.SelectedIndex;
            
            // Each index from 0 to 5 raises the changed flag of one tab in `Set`. For example,
            // selecting index 2 stores 1 under `IDC_IsChageFile`. Index 6 and any other index set
            // no flag.
            switch (tab.SelectedIndex)
            {
                case 0: Set.SetUInt((short)ItemId.IDC_IsChageDisplay, 6, 1);    // 표시설정 탭 변경
                    break;
                case 1: Set.SetUInt((short)ItemId.IDC_IsChageEdit, 6, 1);      // 편집설정 탭 변경
                    break;
                case 2: Set.SetUInt((short)ItemId.IDC_IsChageFile, 6, 1);      // 파일설정 탭 변경
                    break;
                case 3: Set.SetUInt((short)ItemId.IDC_IsChageFont, 6, 1);      // 글꼴 탭 변경
                    break;
                case 4: Set.SetUInt((short)ItemId.IDC_IsChageCalc, 6, 1);      // 수식 탭 변경
                    break;
                case 5: Set.SetUInt((short)ItemId.IDC_IsChageCustom, 6, 1);    // 사용자 지정 추가 목록 탭 변경
                    break;
                case 6: break;
                default:
                    break;
            }
        }
        #endregion
        #region << 표시설정 Variables >>
        #endregion

        #region << 표시설정 BindData >>
        /// <summary>
        /// Applies every tab before the base OK handling. `OnApply_Dlg` comes last and overwrites
        /// `ID_CustomItems` with the list as shown, including anything an import stored earlier.
        /// </summary>
        protected override void OnOK()
        {
            OnApply_DisplayTab();
            OnApply_EditTab();
            OnApply_FileTab();
            OnApply_FontTab();
            OnApply_CalcTab();
            OnApply_EtcTab();
            OnApply_Dlg();

            base.OnOK();
        }
        
        /// <summary>
        /// Copies the display tab's font, size, unit and grid color from the controls into `Set` or
        /// the engine.
        /// </summary>
        private void OnApply_DisplayTab()
        {
            // 표준 글꼴
            Combo comboFontType     = Find("IDC_FontType", true) as Combo;
            // Uses the caption of the selected item as the font family name, so a combo with no
            // selection is not expected here.
            string szFontFamily     = comboFontType.GetItemAt(comboFontType.SelectedIndex).Caption;
            Set.SetString((short)ItemId.ID_FontType, szFontFamily);

            // 글꼴 크기
            Combo comboFontSize     = Find("IDC_FontSize", true) as Combo;
            // The caption of the selected size item must parse as a whole number; for example,
            // "11" is stored as 11.
            int fontSize            = Convert.ToInt32(comboFontSize.GetItemAt(comboFontSize.SelectedIndex).Caption);
            Set.SetUInt((short)ItemId.ID_FontSize, 4, fontSize);
            
            // 기본 단위
            Combo comboDefaultUnit          = Find("IDC_DefaultUnit", true) as Combo;
            // The unit combo keeps the enum value in each item's data, not in its caption, and it
            // goes to the engine rather than into `Set`.
            base.Engine.DefaultUnit         = (UnitType)((comboDefaultUnit.GetItemData(comboDefaultUnit.SelectedIndex)));
        
            // 눈금선
            ColorButton buttonGridLineColor = Find("IDC_GridLineColor", true) as ColorButton;
            // The color's ARGB value is converted by `HclUtil.ColorToInt` before it is stored as
            // the grid line color.
            int clrGridLineColor            = (int)HclUtil.ColorToInt(buttonGridLineColor.ColorInfo.ArgbValue);
            Set.SetUInt((short)ItemId.ID_GridLineColor, 9, clrGridLineColor);
        }
        #endregion

        #region << 편집설정 Variables >>
        #endregion

        #region << 편집설정 BindData >>
        
        /// <summary>
        /// Binds the edit tab controls to `Set`, then overrides the recent-file controls with the
        /// current frame settings and wires the handlers that keep dependent controls enabled or
        /// disabled.
        /// </summary>
        void initControl_EditTab()
        {
            ICheckable checkIsRecentFiles                   = Find("IDC_IsRecentFiles", true)               as ICheckable;
            Spin RecentFileCountSpin                        = Find("IDC_RecentFileListCount", true)         as Spin;
            ICheckable checkIsRecentTempFiles               = Find("IDC_IsRecentTempFiles", true)           as ICheckable;
            ICheckable checkViewAllDocuments                = Find("IDC_ViewAllDocuments", true)            as ICheckable;
            ICheckable checkIsInCellEditing                 = Find("IDC_IsInCellEditing", true)             as ICheckable;
            ICheckable checkIsAutoPercent                   = Find("IDC_IsAutoPercent", true)               as ICheckable;
            ICheckable checkIsMoveRange                     = Find("IDC_IsMoveRange", true)                 as ICheckable;
            ICheckable checkIsMoveRangeWarn                 = Find("IDC_IsMoveRangeWarn", true)             as ICheckable;
            ICheckable checkIsEnterMoves                    = Find("IDC_IsEnterMoves", true)                as ICheckable;
            ISelectEditable EnterMovesDirCombo              = Find("IDC_EnterMovesDirection", true)         as ISelectEditable;
            ICheckable checkIsAutoComplete                  = Find("IDC_IsAutoComplete", true)              as ICheckable;
            ICheckable checkIsEditMergeCellEnter            = Find("IDC_IsEditMergeCellEnter", true)        as ICheckable;    

            // The bindings come first, so the explicit assignments below replace whatever the
            // binder loaded for the recent-file controls.
            Binder.BindCheck(checkIsRecentFiles, Set, (int)ItemId.IDC_IsRecentFiles, false);
            Binder.BindNumberEdit(RecentFileCountSpin, Set, (int)ItemId.IDC_RecentFileListCount, 8);
            Binder.BindCheck(checkIsRecentTempFiles, Set, (int)ItemId.IDC_IsRecentTempFiles, false);
            Binder.BindCheck(checkViewAllDocuments, Set, (int)ItemId.IDC_ViewAllDocuments, false);
            Binder.BindCheck(checkIsInCellEditing, Set, (int)ItemId.IDC_IsInCellEditing, false);
            Binder.BindCheck(checkIsAutoPercent, Set, (int)ItemId.IDC_IsAutoPercent, false);
            Binder.BindCheck(checkIsMoveRange, Set, (int)ItemId.IDC_IsMoveRange, false);
            Binder.BindCheck(checkIsMoveRangeWarn, Set, (int)ItemId.IDC_IsMoveRangeWarn, false);
            Binder.BindCheck(checkIsEnterMoves, Set, (int)ItemId.IDC_IsEnterMoves, false);
            Binder.BindSelect(EnterMovesDirCombo, Set, (int)ItemId.IDC_EnterMovesDirection, 8);
            Binder.BindCheck(checkIsAutoComplete, Set, (int)ItemId.IDC_IsAutoComplete, false);
            Binder.BindCheck(checkIsEditMergeCellEnter, Set, (int)ItemId.IDC_IsEditMergeCellEnter, false);

            // 최근 파일 목록 표시
            checkIsRecentFiles.IsChecked = (Engine.FrameSite.IsShowRecentFileList && Engine.FrameSite.MaxRecentFileCount > 0);
            // The recent-files box is checked only when the frame shows the list and allows more
            // than zero entries. When it ends up unchecked, the temp-files box is forced to match,
            // so it cannot stay checked while disabled.
            if (false == checkIsRecentFiles.IsChecked ||
                null == checkIsRecentFiles.IsChecked)
            {
                checkIsRecentTempFiles.IsChecked = checkIsRecentFiles.IsChecked;
            }

            // The explicit cast is valid because `IsChecked` was just given a non-null bool.
            RecentFileCountSpin.IsEnabled = (bool)checkIsRecentFiles.IsChecked;
            checkIsRecentTempFiles.IsEnabled   = (bool)checkIsRecentFiles.IsChecked;

            // The spin starts from the frame's stored count. Anything outside 0 to 10 is shown as
            // 0; for example, a stored 25 becomes 0.
            RecentFileCountSpin.Cur = Engine.FrameSite.MaxRecentFileCount;
            if(RecentFileCountSpin.Cur < 0 ||
               RecentFileCountSpin.Cur > 10)
            {
                RecentFileCountSpin.Cur = 0;
            }
            
            // The direction combo is usable only while "enter moves" is checked; the block below
            // recomputes the same state and also lets a null check state count as enabled.
            EnterMovesDirCombo.IsEnabled = checkIsEnterMoves.IsChecked == true;

            {
                RecentFileCountSpin.IsEnabled = checkIsRecentFiles.IsChecked == false ? false : true;
            }

            {
                EnterMovesDirCombo.IsEnabled = checkIsEnterMoves.IsChecked == false ? false : true;
            }

            // Handlers are attached after the initial state is set, so setting up the controls
            // does not trigger them.
            checkIsEnterMoves.Commanding    += new EventHandler(isEnterMoves_Commanding);
            checkIsRecentFiles.Commanding   += new EventHandler(isRecentFiles_Commanding);
            checkIsMoveRange.Commanding     += new EventHandler(isMoveRange_Commanding);
        }
        #region << 셀 범위 이동 시 메시지  >>
        // 셀 범위 이동 시 메시지
        private void isMoveRange_Commanding(object sender, EventArgs e)
        {
            // The warning option depends on the move-range box and is enabled only when that box
            // is explicitly checked; both false and null disable it.
            ICheckable isMoveRange      = Find("IDC_IsMoveRange", true) as ICheckable;
            if(isMoveRange == null) return;

            ICheckable isMoveRangeWarn  = Find("IDC_IsMoveRangeWarn", true) as ICheckable;
            if (isMoveRangeWarn == null) return;

            if (isMoveRange.IsChecked == true)
                isMoveRangeWarn.IsEnabled = true;
            else
                isMoveRangeWarn.IsEnabled = false;
        }
        #endregion
        #region << 최근 파일 목록 표시 </
        // 최근 파일 목록 표시
        private void isRecentFiles_Commanding(object sender, EventArgs e)
        {
            // The count spin, the temp-files box and the "all documents" box all follow the
            // recent-files box.
            ICheckable isRecentFiles        = Find("IDC_IsRecentFiles", true) as ICheckable;
            if (isRecentFiles == null) return;
            
            Spin RecentFileCount            = Find("IDC_RecentFileListCount", true) as Spin;
            if (RecentFileCount == null) return;

            ICheckable isRecentTempFiles    = Find("IDC_IsRecentTempFiles", true) as ICheckable;
            if (isRecentTempFiles == null) return;

            ICheckable viewAllDocuments     = Find("IDC_ViewAllDocuments", true) as ICheckable;
            if (viewAllDocuments == null) return;

            // Only an explicit false disables the three controls; a null check state leaves them
            // enabled.
            if (isRecentFiles.IsChecked == false)
            {
                isRecentTempFiles.IsEnabled     = false;
                RecentFileCount.IsEnabled       = false;
                viewAllDocuments.IsEnabled      = false;
            }
            else
            {
                RecentFileCount.IsEnabled       = true;
                isRecentTempFiles.IsEnabled     = true;
                viewAllDocuments.IsEnabled      = true;
            }
        }
        #endregion
        #region << 입력 후 셀 선택 고정  >/
        // 입력 후 셀 선택 고정
        private void isEnterMoves_Commanding(object sender, EventArgs e)
        {
            // The direction combo is disabled only when "enter moves" is explicitly false. Neither
            // control is null-checked here, unlike the handlers above.
            ICheckable isEnterMoves         = Find("IDC_IsEnterMoves", true) as ICheckable;
            ISelectEditable EnterMovesDir   = Find("IDC_EnterMovesDirection", true) as ISelectEditable;

            if (isEnterMoves.IsChecked == false)
            {
                EnterMovesDir.IsEnabled = false;
            }
            else
            {
                EnterMovesDir.IsEnabled = true;
            }
        }
        #endregion
        /// <summary>
        /// Writes the recent-file settings to the frame site rather than to `Set`.
        /// </summary>
        private void OnApply_EditTab()
        {
            Spin RecentFileCountSpin = Find("IDC_RecentFileListCount", true) as Spin;
            // The count is written before the check box is read, so the frame keeps the spin's
            // value even when the list is hidden.
            Engine.FrameSite.MaxRecentFileCount = (int)RecentFileCountSpin.Value;

            ICheckable checkIsRecentFiles = Find("IDC_IsRecentFiles", true) as ICheckable;
            if (checkIsRecentFiles == null) return;

            // A null check state falls into the else branch and shows the list.
            if (checkIsRecentFiles.IsChecked == false)    Engine.FrameSite.IsShowRecentFileList = false;
            else
            {
                Engine.FrameSite.IsShowRecentFileList = true;
                Engine.FrameSite.MaxRecentFileCount = (int)RecentFileCountSpin.Value;
            }

            // A missing temp-files control returns early and leaves the temp-file option
            // unchanged.
            ICheckable checkIsRecentTempFiles = Find("IDC_IsRecentTempFiles", true) as ICheckable;
            if (checkIsRecentTempFiles == null) return;

            // Only an explicit true turns temp files on; false and null both turn it off.
            if (checkIsRecentTempFiles.IsChecked == true) Engine.FrameSite.UseTempFileRecentFileList = true;
            else Engine.FrameSite.UseTempFileRecentFileList = false;
        }
        #endregion

        #region << 파일설정 Variables >>
        #endregion

        #region << 파일설정 BindData >>
        /// <summary>
        /// Binds the file tab controls to `Set`, sets their initial enabled state from the bound
        /// check boxes, and wires the browse, reset and toggle handlers.
        /// </summary>
        void initControl_FileTab()
        {
            ICheckable checkIsMakeBackUpFile    = Find("IDC_IsMakeBackupFile", true)        as ICheckable;
            ITextEditable BackUpSavePath        = Find("IDC_BackupFileSavePath", true)      as ITextEditable;
            Button SavePathBroserBtn            = Find("IDC_SavePathBroser", true)          as Button;
            Button DefaultBtn                   = Find("IDC_DefaultBtn", true)              as Button;
            ICheckable checkIsTempFileMsg       = Find("IDC_IsTempFilesMsg", true)          as ICheckable;
            ICheckable checkIsDefaultExcelSave  = Find("IDC_IsDefaultExcelSave", true)      as ICheckable;
            ISelectEditable DefaultExcelSaveType    = Find("IDC_DefaultExcelSaveType", true)    as ISelectEditable;
            ICheckable checkIsAutoSave          = Find("IDC_IsAutoSave", true)              as ICheckable;
            Spin AutoSaveInterval               = Find("IDC_AutoSaveInterval", true)        as Spin;

            // The backup path is bound as plain text; the browse and reset buttons change only the
            // control text, which the binder carries into `Set`.
            Binder.BindCheck(checkIsMakeBackUpFile, Set, (int)ItemId.IDC_IsMakeBackupFile, false);
            Binder.BindEdit(BackUpSavePath, Set, (int)ItemId.IDC_BackupFileSavePath, false );     
            Binder.BindCheck(checkIsTempFileMsg, Set, (int)ItemId.IDC_IsTempFilesMsg, false);     
            Binder.BindCheck(checkIsDefaultExcelSave, Set, (int)ItemId.IDC_IsDefaultExcelSave, false);

            Binder.BindSelect(DefaultExcelSaveType, Set, (int)ItemId.IDC_DefaultExcelSaveType, 8);
            Binder.BindCheck(checkIsAutoSave, Set, (int)ItemId.IDC_IsAutoSave, false);     
            Binder.BindNumberEdit(AutoSaveInterval, Set, (int)ItemId.IDC_AutoSaveInterval, 8);     

            // Backup path, browse button and reset button are enabled together and follow the
            // backup check box, the same rule `isMakeBackupFile_Commanding` applies later.
            if (checkIsMakeBackUpFile.IsChecked == false )
            {
                BackUpSavePath.IsEnabled = false;
                SavePathBroserBtn.IsEnabled = false;
                DefaultBtn.IsEnabled = false;
            }
            else
            {
                BackUpSavePath.IsEnabled = true;
                SavePathBroserBtn.IsEnabled = true;
                DefaultBtn.IsEnabled = true;
            }

            if (checkIsDefaultExcelSave.IsChecked == false)
            {
                DefaultExcelSaveType.IsEnabled = false;
            }
            else
            {
                DefaultExcelSaveType.IsEnabled = true;
            }

            if (checkIsAutoSave.IsChecked == false)
            {
                AutoSaveInterval.IsEnabled = false;
            }
            else
            {
                AutoSaveInterval.IsEnabled = true;
            }

            // Handlers are attached after the initial enabled state is set, so the set-up code
            // does not fire them.
            checkIsMakeBackUpFile.Commanding    += new EventHandler(isMakeBackupFile_Commanding);
            SavePathBroserBtn.Commanding        += new EventHandler(OnSavePathBroser_Commanding);
            DefaultBtn.Commanding               += new EventHandler(OnBackupPathDefault_Commanding);
            checkIsDefaultExcelSave.Commanding  += new EventHandler(isDefaultExcelSave_Commanding);
            checkIsAutoSave.Commanding          += new EventHandler(isAutoSave_Commanding);
            
            // With the "TFOffice" framework option on, the default-format check box is hidden with
            // `NoneAutoLayout`. It is still bound and still drives the format combo.
            if (Engine.Framework.IsOption("TFOffice"))
            {
                (checkIsDefaultExcelSave as Check).Visibility = AttrType.Visibility.NoneAutoLayout;
            }
        }
        #region  <  백업할 경로 초기화 >
        /// <summary>
        /// Empties the backup path box; nothing is written to `Set` until the binder picks up the
        /// text.
        /// </summary>
        private void OnBackupPathDefault_Commanding(object sender, EventArgs e)
        {
            ITextEditable BackUpSavePath = Find("IDC_BackupFileSavePath", true) as ITextEditable;
            BackUpSavePath.Text = string.Empty;
        }

        #endregion
        #region << Save 폴더 선택  >>
        private void OnSavePathBroser_Commanding(object sender, EventArgs e)
        {           
            // The folder picker comes from Windows Forms. Creating new folders is turned off, so
            // only an existing folder can be chosen.
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;

            // The path is copied only when the user confirms with OK; cancelling leaves the
            // current text.
            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ITextEditable AutoSaveLocation = Find("IDC_BackupFileSavePath", true) as ITextEditable;
                if (AutoSaveLocation != null)
                {
                    AutoSaveLocation.Text = fbd.SelectedPath;
                }
            }

            // The picker is disposed on both paths, after the result has been read.
            fbd.Dispose();
            fbd = null;
        }
        #endregion
        #region << 백업할 경로 체크  >>

        /// <summary>
        /// Re-applies the enable rule for the backup path, browse button and reset button on every
        /// click; a null check state counts as checked.
        /// </summary>
        private void isMakeBackupFile_Commanding(object sender, EventArgs e)
        {
            ICheckable isMakeBackupFile         = Find("IDC_IsMakeBackupFile", true)        as ICheckable;
            ITextEditable BackUpSavePath        = Find("IDC_BackupFileSavePath", true)      as ITextEditable;
            Button SavePathBroserBtn            = Find("IDC_SavePathBroser", true)          as Button;
            Button DefaultBtn                   = Find("IDC_DefaultBtn", true)              as Button;

            if (isMakeBackupFile.IsChecked == false)
            {
                BackUpSavePath.IsEnabled        = false;
                SavePathBroserBtn.IsEnabled     = false;
                DefaultBtn.IsEnabled            = false;

            }
            else
            {
                BackUpSavePath.IsEnabled        = true;
                SavePathBroserBtn.IsEnabled     = true;
                DefaultBtn.IsEnabled            = true;
            }
        }

        #endregion
        #region << 모든 한셀 문서의 기본값  >>

        /// <summary>
        /// The save-format combo is enabled unless the default-format box is explicitly unchecked.
        /// </summary>
        private void isDefaultExcelSave_Commanding(object sender, EventArgs e)
        {
            ICheckable isDefaultExcelSave           = Find("IDC_IsDefaultExcelSave", true)      as ICheckable;
            ISelectEditable DefaultExcelSaveType    = Find("IDC_DefaultExcelSaveType", true)    as ISelectEditable;

            if (isDefaultExcelSave.IsChecked == false)
            {
                DefaultExcelSaveType.IsEnabled = false;
            }
            else
            {
                DefaultExcelSaveType.IsEnabled = true;
            }
        }
        #endregion
        #region << 자동 저장 허용  >>

        /// <summary>
        /// The interval spin is enabled unless auto save is explicitly unchecked.
        /// </summary>
        private void isAutoSave_Commanding(object sender, EventArgs e)
        {
            ICheckable isAutoSave                   = Find("IDC_IsAutoSave", true)              as ICheckable;
            Spin AutoSaveInterval                   = Find("IDC_AutoSaveInterval", true)        as Spin;

            if (isAutoSave.IsChecked == false)
            {
                AutoSaveInterval.IsEnabled = false;
            }
            else
            {
                AutoSaveInterval.IsEnabled = true;
            }
        }    

        #endregion
        private void OnApply_FileTab()
        {
        }
        #endregion

        #region << 글꼴 설정 Variables >>
        #endregion

        #region << 글꼴 설정 BindData >>
        /// <summary>
        /// Binds the font tab to `Set`, wires its handlers and sets which buttons start enabled.
        /// </summary>
        void initControl_FontTab()
        {
            ICheckable checkIsFontPreView           = Find("IDC_IsFontPreView", true)           as ICheckable;
            ICheckable checkIsRecentFontView        = Find("IDC_IsRecentFontView", true)        as ICheckable;
            Spin RecentFontCountSpin                = Find("IDC_RecentFontViewCount", true)     as Spin;
            ISelectEditable FontCategoryView        = Find("IDC_FontCategoryView", true)        as ISelectEditable;

            Button FontListSetup                    = Find("IDC_FontListSetup", true)           as Button;
            Button FontListDefault                  = Find("IDC_FontListDefault", true)         as Button;

            Binder.BindCheck(checkIsFontPreView, Set, (int)ItemId.IDC_IsFontPreView, false);
            Binder.BindCheck(checkIsRecentFontView, Set, (int)ItemId.IDC_IsRecentFontView, false);
            Binder.BindNumberEdit(RecentFontCountSpin, Set, (int)ItemId.IDC_RecentFontViewCount, 8);
            // Copies the bound spin value to the frame site during initialization, before the user
            // has changed anything; `OnApply_FontTab` writes it again on OK.
            Engine.FrameSite.MaxRecentFontCount = (int)RecentFontCountSpin.Value;
            // A select binding, like the other combos, but called with 9 instead of 8 as its last
            // argument.
            Binder.BindSelect(FontCategoryView, Set, (int)ItemId.IDC_FontCategoryView, 9);

            // 최근 사용한 글꼴
            checkIsRecentFontView.Commanding    += new EventHandler(isRecentFontView_Commanding);
            // 글꼴 콤보 그룹 보기
            FontCategoryView.Commanding         += new EventHandler(fontCategoryView_Commanding);
            // 글꼴 목록 설정
            FontListSetup.Commanding            += new EventHandler(OnFontListSetup_Commanding);
            // 글꼴 목록 복구
            FontListDefault.Commanding          += new EventHandler(OnFontListDefault_Commanding);

            // 최근 사용한 글꼴
            if(checkIsRecentFontView.IsChecked == false) RecentFontCountSpin.IsEnabled = false;
            else RecentFontCountSpin.IsEnabled = true;

            // 글꼴 콤보 그룹 여부
            if (FontCategoryView.SelectedIndex == 0)
            {
                // Category view index 0 means no grouping, so the list setup and list restore
                // buttons stay disabled; any other index enables both.
                FontListSetup.IsEnabled = false;
                FontListDefault.IsEnabled = false;
            }
            else
            {
                FontListSetup.IsEnabled = true;
                FontListDefault.IsEnabled = true;
            }
        }
        #region << 글꼴 콤보 그룹 여부 >>
        // 글꼴 콤보 그룹 보기
        private void fontCategoryView_Commanding(object sender, EventArgs e)
        {
            // Repeats the index-0 rule from `initControl_FontTab` whenever the category combo
            // changes.
            ISelectEditable FontCategoryView    = Find("IDC_FontCategoryView", true)        as ISelectEditable;
            Button FontListSetup                = Find("IDC_FontListSetup", true)           as Button;
            Button FontListDefault              = Find("IDC_FontListDefault", true)         as Button;
  
            // Only index 0 disables; every other index enables both buttons.
            if (FontCategoryView.SelectedIndex == 0)
            {
                FontListSetup.IsEnabled = false;
                FontListDefault.IsEnabled = false;
            }
            else
            {
                FontListSetup.IsEnabled = true;
                FontListDefault.IsEnabled = true;
            }
            
        }
        #endregion
        #region << 최근 사용한 글꼴  >>
        // 최근 사용한 글꼴
        private void isRecentFontView_Commanding(object sender, EventArgs e)
        {
            // The recent-font count spin follows the recent-font box and is disabled only on an
            // explicit false.
            ICheckable isRecentFontView     = Find("IDC_IsRecentFontView", true)        as ICheckable;
            Spin RecentFontCountSpin        = Find("IDC_RecentFontViewCount", true)     as Spin;

            if (isRecentFontView.IsChecked == false) RecentFontCountSpin.IsEnabled = false;
            else RecentFontCountSpin.IsEnabled = true;
        }
        #endregion
        #region << 글꼴 목록 설정  >>
        /// <summary>
        /// Opens the list setup dialog modally with the engine and `Marker`, then disposes it once
        /// it closes.
        /// </summary>
        private void OnFontListSetup_Commanding(object sender, EventArgs e)
        {
            // A constructor never yields null, so the check below always passes.
            FontListSetupDlg dlg = new FontListSetupDlg(Engine, Marker);
            if (dlg != null)
            {
                dlg.ShowDialog();
                dlg.Dispose();
                dlg = null;
            }
        }
        #endregion

        /// <summary>
        /// Writes the font tab to the frame site rather than to `Set`.
        /// </summary>
        private void OnApply_FontTab()
        {
            ICheckable checkIsRecentFontView        = Find("IDC_IsRecentFontView", true)        as ICheckable;
            Spin RecentFontCountSpin                = Find("IDC_RecentFontViewCount", true)     as Spin;
            ICheckable checkIsFontPreView           = Find("IDC_IsFontPreView", true)           as ICheckable;
            ISelectEditable FontCategoryView        = Find("IDC_FontCategoryView", true)        as ISelectEditable;

            // A null check state leaves the frame's preview setting as it was.
            if (checkIsFontPreView.IsChecked != null)
                Engine.FrameSite.UseFontNameOwnerDrawImage = (bool)checkIsFontPreView.IsChecked;

            // Grouping is off only for index 0, matching the enable rule for the list buttons.
            if (FontCategoryView.SelectedIndex == 0)
            {
                Engine.FrameSite.IsCategoryFontNameCombo = false;
            }
            else
            {
                Engine.FrameSite.IsCategoryFontNameCombo = true;
            }

            // Turning off recent fonts is stored as a count of 0; otherwise the spin value is
            // stored, for example 5.
            if (checkIsRecentFontView.IsChecked == true)
                Engine.FrameSite.MaxRecentFontCount = (int)RecentFontCountSpin.Value;
            else
                Engine.FrameSite.MaxRecentFontCount = 0;
        }
        #endregion

        #region  << 수식 설정 Variables >>
        /// <summary>
        /// The 1904 date setting as loaded, compared on OK so the value and its changed flag are
        /// written only when the user flipped it.
        /// </summary>
        private bool originIsUseDate1904;
        #endregion

        #region  << 수식 설정 BindData >>
        /// <summary>
        /// Binds the calculation tab. The max-change box is not bound: it is filled by
        /// `initMaxChangeCount` and written to `Set` on focus loss.
        /// </summary>
        void initControl_CalcTab()
        {
            ISelectEditable AutoRecalc      = Find("IDC_AutoRecalc", true)          as ISelectEditable; 
            ICheckable checkIsIterCalc      = Find("IDC_IsIterCalc", true)          as ICheckable;      
            INumberEditable MaxIterCount    = Find("IDC_MaxIterCount", true)        as INumberEditable; 
            Edit MaxChangeCountEdit         = Find("IDC_MaxChangeCount", true)      as Edit;      
            Button IsRecalcNow              = Find("IDC_IsRecalcNow", true)         as Button;        
            Button IsRecalcAll              = Find("IDC_IsRecalcAll", true)         as Button;        
            ICheckable checkIsUseAutoFill   = Find("IDC_IsUseAutoFill", true)       as ICheckable;         
            ICheckable checkIsUseDate1904   = Find("IDC_IsUseDate1904", true)       as ICheckable;       
            ICheckable checkIsUseExpandForm = Find("IDC_IsUseAutoExpandFormula", true) as ICheckable;       
            ICheckable checkIsExpandToRight = Find("IDC_IsExpandFormulaToRight", true) as ICheckable;      
            ICheckable checkExternRef      = Find("IDC_ChkAutoUpdateExternRef", true) as ICheckable;           
            
            // The recalculation mode is bound as a selection. The two recalc buttons are wired
            // below to set their own flags and close via `OnOK`.
            Binder.BindSelect(AutoRecalc, Set, (int)ItemId.IDC_AutoRecalc, 8);

            Binder.BindCheck(checkIsIterCalc, Set, (int)ItemId.IDC_IsIterCalc, false);
            Binder.BindNumberEdit(MaxIterCount, Set, (int)ItemId.IDC_MaxIterCount, 8);
            Binder.BindCheck(checkIsUseAutoFill, Set, (int)ItemId.IDC_IsUseAutoFill, false);
            Binder.BindCheck(checkIsUseDate1904, Set, (int)ItemId.IDC_IsUseDate1904, false);
            Binder.BindCheck(checkIsUseExpandForm, Set, (int)ItemId.IDC_IsUseAutoExpandFormula, false);
            Binder.BindCheck(checkIsExpandToRight, Set, (int)ItemId.IDC_IsExpandFormulaToRight, false);
            Binder.BindCheck(checkExternRef, Set, (int)ItemId.IDC_ChkAutoUpdateExternRef, false);
            
            IsRecalcNow.Commanding      += new EventHandler(OnIsRecalcNow_Commanding);
            IsRecalcAll.Commanding      += new EventHandler(OnIsRecalcAll_Commanding);

            // The max-change value is committed when the edit loses focus, not on OK.
            MaxChangeCountEdit.LostFocus       += new RoutedEventHandler(MaxChangeCount_LostFocus);              

            checkIsUseExpandForm.Commanding     += new EventHandler(IsUseAutoExpandFormula_Commanding);

            // Fills the box from the value currently in `Set`, formatted without trailing zeros.
            this.initMaxChangeCount(MaxChangeCountEdit);

            // A null check state is recorded as false.
            originIsUseDate1904 = checkIsUseDate1904.IsChecked == true;
        }

        #region << 새 수식 자동 확장 사용 실행  >>
        /// <summary>
        /// The expand-to-the-right option is usable only while automatic formula expansion is
        /// explicitly checked.
        /// </summary>
        private void IsUseAutoExpandFormula_Commanding(object sender, EventArgs e)
        {
            ICheckable checkIsUseExpandForm    = Find("IDC_IsUseAutoExpandFormula", true)  as ICheckable;
            if (checkIsUseExpandForm == null) return;

            ICheckable checkIsExpandToRight     = Find("IDC_IsExpandFormulaToRight", true)  as ICheckable;
            if (checkIsExpandToRight == null) return;

            if (checkIsUseExpandForm.IsChecked == true)
                checkIsExpandToRight.IsEnabled = true;
            else
                checkIsExpandToRight.IsEnabled = false;
        }
        #endregion
        #region << 변경값 최대 적용 실수값  >>
        /// <summary>
        /// Validates the text with `IsNumber` when focus leaves the box. Valid text is stored in
        /// `Set` as a double at once; invalid text shows a warning.
        /// </summary>
        private void MaxChangeCount_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit maxChangeCount = sender as Edit;
            string maxChangeCountText = maxChangeCount.Text;

            // A null text is ignored and neither stores nor warns.
            if (maxChangeCountText != null) 
            {
                if (this.IsNumber(maxChangeCountText) == true)
                {
                    // Runs only after `IsNumber` accepted the text, so only digits, one '.' and
                    // leading blanks reach the parse.
                    Set.SetDouble( (short)ItemId.IDC_MaxChangeCount, 11, (double)(double.Parse(maxChangeCountText)));
                }
                else
                {
                    // Only when the warning returns 1 is the box reset from the value still in
                    // `Set`; any other result leaves the rejected text in place.
                    if (Engine.Framework.WarningMessageUsingKey("IDS_NotNumber", "", 0, null, 0, "") == 1)
                    {
                        this.initMaxChangeCount(maxChangeCount);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the display text for the max-change value from `Set`.
        /// </summary>
        private void initMaxChangeCount(Edit maxChangeCount)
        {
            // Fixed-point format with 14 decimals; for example, 0.001 gives "0.00100000000000".
            string maxChangeCountText = Convert.ToString(String.Format("{0:f14}", Set.GetDouble((short)ItemId.IDC_MaxChangeCount)));

            // Trimming happens only if the text contains the character from `getLocaleDecimal`.
            // Without a separator the trailing zeros are part of the whole number and are kept.
            int decimalPos = maxChangeCountText.IndexOf(getLocaleDecimal());
            if (decimalPos != -1)
            {
                // Continuing the example, "0.00100000000000" becomes "0.001". A value of 1 becomes
                // "1." here.
                maxChangeCountText = maxChangeCountText.TrimEnd(new char[] { '0' } );

                // A separator left as the last character is dropped, so "1." becomes "1".
                if (decimalPos == maxChangeCountText.Length - 1)
                    maxChangeCountText = maxChangeCountText.Substring(0, decimalPos);
            }

            // Texts of 16 to 20 characters keep their first 15 characters and are padded with
            // zeros back to their full length. For example, "0.12345678901234" (16 chars) becomes
            // "0.1234567890123" plus "0", which is "0.12345678901230".
            int len = maxChangeCountText.Length;
            if (len > MIN_CALC_DISPLAY && len < MIN_EXP_PRECISION)
            {
                maxChangeCountText = maxChangeCountText.Substring(0, MIN_CALC_DISPLAY);
                for (int i = 0; i < len - MIN_CALC_DISPLAY; ++i)
                    maxChangeCountText += "0";
            }

            maxChangeCount.Text = maxChangeCountText;
        }

        /// <summary>
        /// Accepts optional leading spaces or tabs, digits, at most one '.', and more digits. It
        /// returns true only if the scan ends on the last character and that character is a digit
        /// or '.'.
        /// </summary>
        private bool IsNumber(string szText)
        {
            // `nLength` is the last index, not the length; an empty string gives -1 and is
            // rejected at once.
            int nLength = szText.Length - 1;

            // Each loop below stops at the last index instead of running past it, so `szText[i]`
            // is always in range.
            if (nLength < 0)        return false;

            int i = 0;
            // Leading blanks are skipped. For " 5" the scan moves to index 1 and the text is
            // accepted.
            while (szText[i] == ' ' || szText[i] == '\t')		// 공백 및 탭은 건너 뛰기.
            {
                if (i >= nLength)
                    break;

                ++i;
            }

            // Integer digits. For "1a" the scan stops at 'a', the last index, which is not a
            // digit, so the result is false.
            while (Char.IsDigit(szText[i]))
            {
                if (i >= nLength)
                    break;

                ++i;
            }

            // A '.' is stepped over only when characters follow it. In "12." the scan stays on the
            // final '.', which is still accepted, so a trailing separator passes.
            if (szText[i] == getLocaleDecimal() && i < nLength)
            {
                ++i;
            }

            // Fractional digits. For "12.5" the scan ends on the final '5' and the text is
            // accepted.
            while (Char.IsDigit(szText[i]))
            {
                if (i >= nLength)
                    break;

                ++i;
            }

            // Trailing blanks are skipped but leave the scan on a blank, so " 5 " fails the final
            // check and is rejected.
            while (szText[i] == ' ' || szText[i] == '\t')
            {
                if (i >= nLength)
                    break;

                ++i;
            }

            // Anything that stops the scan early, such as a leading '-', leaves `i` below the last
            // index and returns false.
            if (i == nLength)
            {
                if (Char.IsDigit(szText[i]) || szText[i] == getLocaleDecimal())
                    return true;
            }
            return false;
        }

		/// <summary>
		/// The decimal separator used by `IsNumber` and `initMaxChangeCount`; it is fixed to '.',
		/// whatever the culture.
		/// </summary>
		private char getLocaleDecimal()
		{
            return '.';
        }
        #endregion
        #region << 계산 요구시 문서의 수식 다시 계산  >>
        /// <summary>
        /// Raises the "recalculate changed formulas" flag and then runs the full OK path, so every
        /// tab's values are applied along with the request.
        /// </summary>
        private void OnIsRecalcNow_Commanding(object sender, EventArgs e)
        {
            Set.SetUInt((short)ItemId.IDC_IsRecalcNow, 6, 1);
            OnOK();
        }
        #endregion
        #region << 모든 수식이 열려있는 문서에 대한 모든 수식을 다시 계산  >>
        /// <summary>
        /// Same as `OnIsRecalcNow_Commanding`, but raises the "recalculate all formulas" flag.
        /// </summary>
        private void OnIsRecalcAll_Commanding(object sender, EventArgs e)
        {
            Set.SetUInt((short)ItemId.IDC_IsRecalcAll, 6, 1);
            OnOK();
        }
        #endregion

        /// <summary>
        /// Writes the 1904 date system only when it differs from the value seen at load, and raises
        /// `IDC_IsUseDate1904Changed` with it. An unchanged box writes nothing.
        /// </summary>
        private void OnApply_CalcTab()
        {
            ICheckable checkIsUseDate1904 = Find("IDC_IsUseDate1904", true) as ICheckable;
            // A null check state never equals the stored bool, so it is treated as a change and
            // stored as 0.
            if (checkIsUseDate1904.IsChecked != originIsUseDate1904)
            {
                Set.SetInt((int)ItemId.IDC_IsUseDate1904, 2, checkIsUseDate1904.IsChecked == true ? 1 : 0);
                Set.SetInt((int)ItemId.IDC_IsUseDate1904Changed, 2, 1);
            }                       
        }
        #endregion
        #region << 사용자 지정 추가 목록 Variables >>
        /// <summary>
        /// The custom-list controls are kept in fields because several handlers and `UpdateEnabled`
        /// share them.
        /// </summary>
        private List userDefindList;
        private Edit listItem;
        private Button append;
        private Button delete;
        private PickRangePanel importListRange;
        /// <summary>
        /// Number of leading list rows that cannot be edited or deleted: the "new item" row plus
        /// the fixed items from `Set`.
        /// </summary>
        private int fixedItemsCount;
        #endregion

        #region << 사용자 지정 추가 목록 BindData >>
        /// <summary>
        /// Fills the custom list from `Set`. Row 0 is always the "new item" placeholder, followed
        /// by the stored lists with their commas shown as ", ".
        /// </summary>
        void initControl_CustomTab()
        {
            userDefindList              = Find("IDC_UserDefindList", true)          as List; 
            listItem                    = Find("IDC_ListItem", true)        as Edit;     
            append                      = Find("IDC_Add", true)             as Button;        
            delete                      = Find("IDC_Delete", true)          as Button;        
            importListRange             = Find("IDC_ImportListRange", true) as PickRangePanel; 
            Button ImportList           = Find("IDC_ImportList", true)      as Button;       

            userDefindList.Commanding   += new EventHandler(OnSelectListUserCategory_Commanding);
            listItem.TextChanged        += new System.Windows.Controls.TextChangedEventHandler(ListItem_TextChanged);
            append.Commanding           += new EventHandler(OnAppend_Commanding);
            delete.Commanding           += new EventHandler(OnDelete_Commanding);
            ImportList.Commanding       += new EventHandler(OnImportList_Commanding);

            // Each stored string is one list whose entries are separated by bare commas.
            HncParameterArray Set_hncArray = Set.GetItemArray((short)ItemId.ID_CustomItems);
            int nCount = Set_hncArray.GetCount();

            // The placeholder row's caption comes from the string resources; selecting it means a
            // new list is being entered.
            string insert_item = base.Engine.StringManager.GetString("IDS_NewItem", false);
            userDefindList.AddItem(new Data(insert_item, null, null));

            for (int i = 0; i < nCount; ++i)
            {
                string tmp = Set_hncArray.GetString(i);
                // Commas are widened to ", " for display; `OnApply_Dlg` narrows them back, so
                // "a,b" is shown as "a, b" and saved again as "a,b".
                tmp = tmp.Replace(",", ", ");

                userDefindList.AddItem(new Data(tmp, null, null));
            }

            // Row 0 is selected first, so the edit box starts empty and enabled for a new list.
            userDefindList.SelectedIndex = 0;

            // For example, a stored fixed count of 3 gives 4, which locks rows 1 to 3 and leaves
            // row 4 onward editable.
            fixedItemsCount = 1;
            fixedItemsCount += Set.GetInt((int)ItemId.ID_FixedItemCount);
            
            // Caps the text the user can type into the entry box.
            listItem.MaxLength = 259;

            // The range picker is given this dialog as its owner panel and starts from the stored
            // reference text.
            importListRange.PanelDialog = this;
            importListRange.Text = Set.GetString((int)ItemId.ID_RefString);

            // Sets the buttons' initial state from the row 0 selection.
            UpdateEnabled();
        }
        #region  << ListItem TextChanged Event  >>
        /// <summary>
        /// Any text change enables the add button, even on a row where `UpdateEnabled` disabled it;
        /// that is how an existing user list gets replaced by `OnAppend_Commanding`.
        /// </summary>
        private void ListItem_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            if (append.IsEnabled == false) append.IsEnabled = true;
        }
        #endregion
        #region << 목록 가져오기  >>
        /// <summary>
        /// Does nothing when the range text is empty.
        /// </summary>
        private void OnImportList_Commanding(object sender, EventArgs e)
        {
            string str = importListRange.Text;
            // The current rows, including the placeholder at index 0, are copied into a parameter
            // array. That array is handed to `GetUserDefineList`, which must have a subscriber,
            // and is then read back as the new list.
            if (str.Length > 0)
            {
                // 현재 사용자 정의목록을 구성
                int nTotal = userDefindList.ItemsCount;
                // Sized to the current row count; the handler may change how many strings it
                // holds, so the count is read again afterwards.
                HncParameterArray hncArray = new HncParameterArray(nTotal);

                for (int i = 0; i < nTotal; ++i)
                    hncArray.SetString(i, userDefindList.GetItemAt(i).Caption);

                // 사용자 설정 추가 가져오기
                GetUserDefineList(importListRange.Text, hncArray);

                // 사용자 정의 목록을 구한 결과로 새로 꾸민다.
                int nCount = hncArray.GetCount();
                // The list is rebuilt entirely from the returned array. That array is expected to
                // keep the placeholder as its first entry, because later code treats row 0 as the
                // placeholder.
                userDefindList.RemoveAll();
                for (int i = 0; i < nCount; ++i)
                    userDefindList.AddItem(new Data(hncArray.GetString(i), null, null));

                // The last row, usually the imported list, is selected and shown in the edit box.
                userDefindList.SelectedIndex = userDefindList.ItemsCount - 1;
                OnSelectListUserCategory_Commanding(userDefindList, null);

                listItem.Focus();

                UpdateEnabled();

                // Stores the array as returned, placeholder included; `OnApply_Dlg` overwrites
                // this key from the visible rows on OK.
                Set.SetItemArray((short)ItemId.ID_CustomItems, hncArray);
                hncArray.Dispose();                
            }
        }        
        #endregion
        #region << 사용자 지정 추가 목록  >>
        /// <summary>
        /// Shows the selected row in the edit box: row 0 clears it, and other rows show one entry
        /// per line.
        /// </summary>
        private void OnSelectListUserCategory_Commanding(object sender, EventArgs e)
        {
            int nSelectedIndex = userDefindList.SelectedIndex;
            if (nSelectedIndex == -1)   return;

            // An index of -1 (no selection) has already returned, so only real rows reach this
            // point.
            if (nSelectedIndex == 0)   listItem.Text = "";
            else
            {
                Data selData = userDefindList.GetItemAt(nSelectedIndex);
                string tmp = selData.Caption;
                // ", " becomes a line break; for example, "a, b" is shown as two lines, "a" and
                // "b".
                tmp = tmp.Replace(", ", "\r\n");

                listItem.Text = tmp;
            }
            UpdateEnabled();
        }

        /// <summary>
        /// Sets what the user may do on each kind of row: placeholder, fixed or user list.
        /// </summary>
        private void UpdateEnabled()
        {
            int nSelectedIndex = userDefindList.SelectedIndex;
            if (nSelectedIndex == -1)	return;

            // Placeholder row: typing and adding are allowed, and there is nothing to delete.
            if (nSelectedIndex == 0)
            {
                listItem.IsEnabled = true;
                append.IsEnabled = true;
                delete.IsEnabled = false;
            }
            else if (nSelectedIndex < fixedItemsCount)
            {
                // Fixed rows (index below `fixedItemsCount`) are read-only and cannot be deleted.
                listItem.IsEnabled = false;
                append.IsEnabled = false;
                delete.IsEnabled = false;
            }
            else
            {
                // User rows can be edited and deleted. Add stays off until the text changes, when
                // `ListItem_TextChanged` enables it.
                listItem.IsEnabled = true;
                append.IsEnabled = false;
                delete.IsEnabled = true;
            }
        }
        #endregion
        #region << 사용자 정의 구분 목록 추가  >>
        /// <summary>
        /// Validates the typed list and then appends it (placeholder selected) or replaces the
        /// selected row in place.
        /// </summary>
        private void OnAppend_Commanding(object sender, EventArgs e)
        {
            string str = listItem.Text;

            int nSelectedIndex = 0;
            int nInsertIndex = 0;

            // Empty text is rejected before `CheckItemString` runs.
            if (str.Length == 0)
            {
                Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListEmpty", "", 0, null, 0, "");
                return;
            }
            else
            {
                // `str` is rewritten in place to its normalized ", " form, and the result code
                // chooses the error message. Codes with no matching case return silently.
                int result = this.CheckItemString(ref str);
                switch (result)
                {
                    case 0:
                        break;
                    case 124:
                        Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListEmpty", "", 0, null, 0, "");
                        return;
                    case 125:
                        Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListSameItem", "", 0, null, 0, "");
                        return;
                    case 126:
                        Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListNoText", "", 0, null, 0, "");
                        return;
                    case 129:
                        Engine.Framework.ErrorMessageUsingKey("IDS_ErrorUserListOneItem", "", 0, null, 0, "");
                        return;
                    default:
                        return;
                }
            }

            // With row 0 selected a new row is appended at the end; otherwise the selected row is
            // removed and the new text inserted at the same index, keeping the order.
            nInsertIndex = userDefindList.SelectedIndex;

            if (nInsertIndex != 0)
            {
                userDefindList.RemoveItemAt(nInsertIndex);
                userDefindList.InsertItem(nInsertIndex, new Data(str, null, null));

                nSelectedIndex = nInsertIndex;
            }
            else
            {
                // The new row becomes the last one, and its index is selected.
                userDefindList.AddItem(new Data(str, null, null));

                nSelectedIndex = userDefindList.ItemsCount - 1;
            }

            userDefindList.SelectedIndex = nSelectedIndex;
            listItem.Focus();

            UpdateEnabled();
        }
        #endregion
        #region <  사용자 정의 구분 목록 삭제  >
        /// <summary>
        /// Deletes the selected user list after confirmation; fixed rows and the placeholder only
        /// produce an error sound.
        /// </summary>
        private void OnDelete_Commanding(object sender, EventArgs e)
        {
            int nSelectedIndex = userDefindList.SelectedIndex;
            if (nSelectedIndex == -1)   return;

            // Row 0 also falls under this check, because `fixedItemsCount` is at least 1.
            if (nSelectedIndex < fixedItemsCount)
            {
                SystemSounds.Play(SystemSounds.Type.Error);
            }
            else
            {
                // Removes the row only when the warning returns 6, then resets to the placeholder
                // with an empty edit box.
                if (Engine.Framework.WarningMessageUsingKey("IDS_DeletePatternMsgBoxTip", "", 4, null, 0, "") == 6)
                {
                    userDefindList.RemoveItemAt(nSelectedIndex);
                    userDefindList.SelectedIndex = 0;
                    listItem.Text = "";

                    UpdateEnabled();
                }
            }
        }
        #endregion
        #region <  입력 포멧 점검 >
        /// <summary>
        /// Turns multi-line text into one ", "-joined string, dropping blank lines and surrounding
        /// whitespace. Returns 124 if nothing remains, 125 if an identical row already exists, and
        /// 0 otherwise.
        /// </summary>
        private int CheckItemString(ref string str)
        {
            string szSrc = str;
            string szDst = "";

            while (true)
            {
                // Takes the text up to the next "\r\n", or the whole rest when none is found.
                string szItem = this.HclSpanExcluding(ref szSrc, "\r\n");
                // Drops that line and its two-character separator. For "a\r\nb", the length 4 − 1
                // − 2 = 1 keeps "b"; on the last line the count goes negative and `HclRight`
                // returns "".
                szSrc = this.HclRight(szSrc, szSrc.Length - szItem.Length - 2);
                szItem = szItem.Trim();

                // Blank lines add nothing. "a\r\n\r\nb" gives "a, b" because the empty middle line
                // is skipped and adds no separator.
                if (szItem.Length > 0)
                    szDst += szItem;

                // The loop ends once the source is used up, before a separator can be added after
                // the final line, so "a\r\n" gives "a".
                if (szSrc.Equals("")) break;
                if (szItem.Length > 0)
                    szDst += ", ";
            }
            str = szDst;

            // Text made only of blank lines or whitespace normalizes to "" and is reported as 124.
            if (str.Equals(""))
                return 124;

            // The duplicate check compares the normalized string, so rows must be stored in the
            // same ", " form.
            if (userDefindList.GetFirstItemIndex(str) != -1)
                return 125;

            return 0;
        }

        /// <summary>
        /// Returns the text before the first occurrence of the whole `lpszCharSet` string, or all
        /// of `s` when it is not found. `s` itself is not changed.
        /// </summary>
        private string HclSpanExcluding(ref string s, string lpszCharSet)
        {
            int nPos = 0;
            nPos = s.IndexOf(lpszCharSet);
            // A match at the final index also returns the whole string; a two-character separator
            // can never start there.
            if (nPos != -1 && nPos != s.Length - 1)
                return s.Substring(0, nPos);

            return s;
        }

        /// <summary>
        /// Returns the last `nCount` characters: "" for a negative count and the whole string when
        /// the count is at least its length.
        /// </summary>
        private string HclRight(string str, int nCount)
        {
            if (nCount < 0)
                return str.Substring(0, 0);

            if (nCount >= str.Length)
                return str;

            return str.Substring(str.Length - nCount);
        }

        #endregion
        /// <summary>
        /// 데이터 OK
        /// </summary>
        void OnApply_Dlg()
        {
            // Saves every row except the placeholder at index 0, so the array holds `ItemsCount` −
            // 1 strings. For rows [placeholder, "a, b"] it stores ["a,b"].
            int nOriginTotal = userDefindList.ItemsCount;
            HncParameterArray hncArray = new HncParameterArray(nOriginTotal-1);

            // Shifts each row down by one index and restores the bare commas used in storage.
            for (int i = 1; i < nOriginTotal; ++i)
                hncArray.SetString(i-1, userDefindList.GetItemAt(i).Caption.Replace(", ", ","));

            Set.SetItemArray((short)ItemId.ID_CustomItems, hncArray);
        }
        #endregion

        #region << 기타 설정 Variables >>
        #endregion

        #region << 기타 설정 BindData >>
        /// <summary>
        /// Binds the "other settings" tab, fills the PDF driver combo and sets several check boxes
        /// straight from engine state rather than from `Set`.
        /// </summary>
        void initControl_EtcTab()
        {
            Button Rollback                   = Find("IDC_Rollback", true)                 as Button;             
            Button RemoveSearchHistory        = Find("IDC_RemoveSearchHistory", true)      as Button;       
            ICheckable checkIsLivePrivew      = Find("IDC_IsLivePrivew", true)             as ICheckable;          
            ICheckable checkIsStartLauncher   = Find("IDC_IsStartLauncher", true)          as ICheckable;       
            ICheckable checkBallonTip         = Find("IDC_BallonTip", true)                as ICheckable;                 
            ICheckable checkToastTip          = Find("IDC_ToastTip", true)                 as ICheckable;           
            ICheckable checkIsMalwareBlock    = Find("IDC_IsMalwareBlock", true)           as ICheckable;         
            ISelectEditable pdfDrivers        = Find("IDC_PDFDriver", true)                as ISelectEditable;         
            ISelectEditable use3dObject       = Find("IDS_3DObject", true)                 as ISelectEditable;      
            ITextEditable StartFileFolder     = Find("IDC_StartFileFolder", true)          as ITextEditable;         
            Button StartFileFolderBroser      = Find("IDC_StartFileFolderBroser", true)    as Button;        
            ITextEditable UserName            = Find("IDC_UserName", true)                 as ITextEditable;      

            // Only these four controls use the binder; the launcher, toast and balloon boxes are
            // set and read by hand.
            Binder.BindCheck(checkIsLivePrivew, Set, (int)ItemId.IDC_IsLivePrivew, false);
            Binder.BindCheck(checkIsMalwareBlock, Set, (int)ItemId.IDC_IsMalwareBlock, false);
            Binder.BindEdit(StartFileFolder, Set, (int)ItemId.IDC_StartFileFolder, false);
            Binder.BindEdit(UserName, Set, (int)ItemId.IDC_UserName, false);

            Rollback.Commanding                  += new EventHandler(OnRollback_Commanding);
            RemoveSearchHistory.Commanding       += new EventHandler(OnRemoveSearchHistory_Commanding);
            StartFileFolderBroser.Commanding     += new EventHandler(OnStartFileFolderBroser_Commanding);

            // The "no PDF driver" entry is always added first, so index 0 means no driver and is
            // the fallback selection.
            Combo pdfDriverCombo = pdfDrivers as Combo;
            pdfDriverCombo.AddItem(new Data(Engine.StringManager.GetString("IDS_NO_PDF_DRIVER", true), null, null));
            // Invokes the event directly; the names it returns follow the fallback entry in the
            // order given.
            string[] driverNames = GetPDFDriverNames();
            if (driverNames != null)
            {
                foreach (string driverName in driverNames)
                {
                    pdfDriverCombo.AddItem(new Data(driverName, null, null));
                }
            }

            string savedDriverName = string.Empty;
            // The saved driver name is read only if the key exists in `Set`; otherwise the name
            // stays empty.
            if (Set.ItemExist((short)ItemId.IDC_PDFDriver))
            {
                savedDriverName = Set.GetString((short)ItemId.IDC_PDFDriver);
            }

            // A saved name that `FindString` cannot find gives a negative index, which is reset to
            // 0 below.
            int driverIndex = 0;
            if (savedDriverName != string.Empty)
            {
                driverIndex = pdfDriverCombo.FindString(savedDriverName);
            }
            if (driverIndex < 0)
            {
                driverIndex = 0;
            }
            pdfDriverCombo.SelectedIndex = driverIndex;
            // The 3D combo uses index 1 for "DisableUse3DRender" on and 0 for off;
            // `OnApply_EtcTab` writes the selected index back to that option.
            use3dObject.SelectedIndex = Engine.Framework.IsOption("DisableUse3DRender") ? 1 : 0;

            // 시작관리자 표시
            checkIsStartLauncher.IsChecked = !Engine.RecentManager.GetLauncherDontShowAgain(Engine.PathManager.AppName);

            // Toast and balloon tips are read from the frame site; the launcher box above shows
            // the inverse of the stored "don't show again" flag for this application.
            checkToastTip.IsChecked = Engine.FrameSite.IsShowToastTip;
            checkBallonTip.IsChecked = Engine.FrameSite.IsBallonTip;
        }
        #region << 환경 초기화  >>
        /// <summary>
        /// Asks for confirmation and calls `ExecuteRegRollback` only when the warning returns 6.
        /// </summary>
        private void OnRollback_Commanding(object sender, EventArgs e)
        {
            if (Engine.Framework.WarningMessageUsingKey("IDS_CLEAR_APP_REGISTRY", "", 4, null, 0, "") == 6)
            {
                ExecuteRegRollback();
            }
        }
        #endregion
        #region << 검색 기록 삭제  >>
        private void OnRemoveSearchHistory_Commanding(object sender, EventArgs e)
        {
            OnExecuteRemoveSearch();
        }

        /// <summary>
        /// Copies the event to a local before the null check, so a subscriber removed in between
        /// cannot cause a null call; the handler gets this dialog and null arguments.
        /// </summary>
        private void OnExecuteRemoveSearch()
        {
            RoutedEventHandler handler = this.ExecuteRemoveSearch;
            if (handler != null)
            {
                handler(this, null);
            }
        }
        #endregion
        #region << 시작 파일 폴더 선택 >>
        /// <summary>
        /// 시작 파일 폴더 선택
        /// </summary>
        private void OnStartFileFolderBroser_Commanding(object sender, EventArgs e)
        {           
            // Same picker flow as the backup path browse, but it fills the start folder box.
            System.Windows.Forms.FolderBrowserDialog fbd = new System.Windows.Forms.FolderBrowserDialog();
            fbd.ShowNewFolderButton = false;

            if (fbd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ITextEditable StartFileFolder   = Find("IDC_StartFileFolder", true) as ITextEditable;
                if (StartFileFolder != null)
                {
                    StartFileFolder.Text = fbd.SelectedPath;
                }
            }

            fbd.Dispose();
            fbd = null;
        }
        #endregion
        /// <summary>
        /// Writes the "other settings" tab to the recent manager, the frame site, `Set` and the
        /// framework options.
        /// </summary>
        private void OnApply_EtcTab()
        {
            ICheckable isStartLauncher = Find("IDC_IsStartLauncher", true) as ICheckable;
            // The box means "show the launcher", so its inverse is stored as "don't show again"
            // for this application name.
            Engine.RecentManager.AddLauncherDontShowAgain(Engine.PathManager.AppName, (bool)!isStartLauncher.IsChecked);

            ICheckable isToastTip    = Find("IDC_ToastTip", true)    as ICheckable;
            // Only an explicit true turns toast tips on; false and null both turn them off, and
            // the balloon tip below follows the same rule.
            if (isToastTip.IsChecked == true)
                Engine.FrameSite.IsShowToastTip = true;
            else
                Engine.FrameSite.IsShowToastTip = false;

            ICheckable isBallonTip   = Find("IDC_BallonTip", true)   as ICheckable;
            if (isBallonTip.IsChecked == true)
                Engine.FrameSite.IsBallonTip = true;
            else
                Engine.FrameSite.IsBallonTip = false;
            
            ICheckable isMalwareBlockCheck = Find("IDC_IsMalwareBlock", true) as ICheckable;
            // A missing malware check box returns here, skipping the PDF driver and 3D option
            // writes that follow.
            if (isMalwareBlockCheck == null) return;
            if (isMalwareBlockCheck.IsChecked == true) Set.SetUInt((int)ItemId.IDC_IsMalwareBlock, 6, 1);
            else Set.SetUInt((int)ItemId.IDC_IsMalwareBlock, 6, 0);

            ISelectEditable pdfDrivers  = Find("IDC_PDFDriver", true) as ISelectEditable;
            // Stores the string form of the selected item, which includes the "no driver" entry at
            // index 0; with no selection an empty string is stored.
            if (pdfDrivers.SelectedIndex >= 0) {
                Set.SetString((int)ItemId.IDC_PDFDriver, pdfDrivers.GetItemAt(pdfDrivers.SelectedIndex).ToString());
            } else {
                Set.SetString((int)ItemId.IDC_PDFDriver, "");
            }

            ISelectEditable use3dObject = Find("IDS_3DObject", true) as ISelectEditable;
            // The selected index is stored as the option value, matching how `initControl_EtcTab`
            // reads it back as 1 or 0.
            Engine.Framework.SetOption("DisableUse3DRender", use3dObject.SelectedIndex);
        }
        #endregion
    }
}

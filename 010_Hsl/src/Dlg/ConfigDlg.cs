/*
 * Drives a tabbed options dialog whose layout is loaded from an XML file and whose values live in
 * a parameter set. OnInitDialog fills the controls, binds most of them to items of Set by ItemId,
 * wires change handlers, applies the enable rules and sets focus, in that order. Handlers enable
 * or disable dependent controls, open folder pickers and sub-dialogs, and raise the
 * ExecuteResetEnv and ExecuteRemoveSearch events. A kinsoku editor reads one parameter set per
 * target from the IDC_KinsokuDatas array and keeps typed custom start and end strings in
 * kinsokuCustomList, keyed by target index and language. OnOK writes the values the binders do not
 * cover, then calls the base.
 */
using System;
using System.Windows;
using System.Collections;

using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using Hnc.Controls;
using HncParameterSetModule;
using Hnc.Office.Controls;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
    /// <summary>
    /// Options dialog built on ParameterSetDlg. Set, Binder and Engine are used here but not
    /// declared in this class. Controls are found by string ids that match the ItemId member names,
    /// and their values are stored in Set under the matching integer ids.
    /// </summary>
    internal sealed class ConfigDlg : ParameterSetDlg
    {
        #region 멤버변수
        /// <summary>
        /// Save format index captured by InitCtrl, or -1 when it was not captured (TFOffice option
        /// set, or item IDC_SaveFileFormat is zero). OnOK compares it with the value stored when OK
        /// is pressed. For example, captured 2 and stored 3 resets the save filter; while it stays
        /// -1, any stored value other than -1 also triggers the reset.
        /// </summary>
        private int SaveFormatIndex { get; set; }

        /// <summary>
        /// Custom kinsoku strings typed or loaded during this dialog session, as KisokuCustom
        /// entries keyed by target index and language. InitKinsokuCtrl seeds it from targets
        /// already stored as Custom. The lost-focus handlers and SetKinsokuCtrl add or update
        /// entries, and GetKinsokuCustom reads them back.
        /// </summary>
        private ArrayList kinsokuCustomList = new ArrayList();

        /// <summary>
        /// Index of the tab to treat as active, set from stored data in InitCtrl and on every tab
        /// change. Within this class only SetFocusCtrl reads it, and only during OnInitDialog.
        /// </summary>
        private int ActiveTabIndex { get; set; }
        #endregion 멤버변수

        #region 이벤트
        /// <summary>
        /// Raised by ResetEnvironmentButton_Commanding after the confirmation prompt, with this
        /// dialog as sender and null event args. Nothing in this class performs the reset itself.
        /// </summary>
        public event RoutedEventHandler ExecuteResetEnv;

        /// <summary>
        /// Raised through OnExecuteRemoveSearch when the remove-search-history button is pressed,
        /// again with null args. Subscribers do the actual removal.
        /// </summary>
        public event RoutedEventHandler ExecuteRemoveSearch;
        #endregion 이벤트

        #region 생성자
        /// <summary>
        /// The XML name passed to the base selects the layout whose control ids the Find calls
        /// below rely on. SaveFormatIndex starts at -1 as the "not captured" marker that InitCtrl
        /// may overwrite. ActiveTabIndex starts on the first tab.
        /// </summary>
        public ConfigDlg(Engine engine)
            : base(engine, "hshow_config_dlg.xml")
        {
            SaveFormatIndex = -1;

            ActiveTabIndex = 0;
        }
        #endregion 생성자

        #region Dispose
        /// <summary>
        /// Guards Dispose so that a second call returns at once and neither unsubscribes again nor
        /// disposes the base again.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// Standard dispose pattern. Event cleanup runs only when disposing is true, meaning an
        /// explicit Dispose call. The base is disposed before the flag is set, so the flag records
        /// a completed disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// 이벤트 해제.
        /// </summary>
        private void UnregisterEvent()
        {
            ExecuteResetEnv.Dispose();

            ExecuteRemoveSearch.Dispose();
        }
        #endregion Dispose

        #region Override Method
        /// <summary>
        /// OnInitDialog 오버라이드.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // The order matters. The base call comes first so the layout controls exist. InitCtrl
            // then fills combos and selects the tab, and SetupBinder ties controls to Set.
            // Handlers are attached only afterwards, so InitCtrl's selections happen before any
            // handler is attached. EnableControls then reads the bound check states, and
            // SetFocusCtrl uses the ActiveTabIndex that InitCtrl stored.
            InitCtrl();

            SetupBinder();

            InitCommanding();

            EnableControls();

            SetFocusCtrl();
        }

        /// <summary>
        /// OnOK 재정의.
        /// </summary>
        protected override void OnOK()
        {
            #region 저장 카테고리
            // Under the TFOffice option the format combo is hidden and nothing is compared.
            // Otherwise item 24 is read; 24 is the value of ItemId.IDC_SaveFileFormatCombo, the
            // item the format combo is bound to. The file dialog filter is reset only when the
            // stored format differs from the one captured at init.
            if (((Hnc.Controls.Framework)HslApp.Framework).IsOption("TFOffice") == false)
            {
                int saveIndex = (int)Set.GetUInt(24);

                if (SaveFormatIndex != saveIndex)
                {
                    HslFileDialogManager.Instance.ResetSaveFilter(saveIndex, null);
                }
            }
            #endregion 저장 카테고리

            #region PDF Info package
            // The driver combo's first item is the "None" caption added in InitPDFDriverList.
            // Choosing index 0 therefore stores that caption as the driver name, and any other
            // index stores the driver name shown. A missing combo or a null item leaves the stored
            // name as it was.
            Combo pdfCombo = this.Find<Combo>("IDC_PDFDriverList");
            if (pdfCombo != null)
            {
                Data p = pdfCombo.GetItemAt(pdfCombo.SelectedIndex);
                if (p != null)
                    Set.SetString((int)ItemId.IDC_PDFDriverName, p.Caption);
            }
            #endregion PDF Info package

            #region 3D Rendering Option
            // The selected index is written straight into the DisableUse3DRender option: index 1
            // means 3D rendering is disabled and 0 means enabled. This mirrors InitCtrl, which
            // shows 1 when that option is set. This is the only place the option is written.
            ISelectable sel3d = this.Find<ISelectable>("IDC_3DShapeRendering");
            if (sel3d != null)
            {
                Engine.Framework.SetOption("DisableUse3DRender", sel3d.SelectedIndex);
            }
            #endregion

            #region 수집동의
            // Writes the three logging options together, all on or all off, from the agreement
            // check box.
            SetCollectingUsabilityData();
            #endregion 수집동의


            #region 금칙 편집기 입력 값 유지

            // Commits the custom strings of the target shown when OK is pressed. The language
            // stored as that target's custom language selects the list entry. When an entry
            // exists, the target is marked Custom and given the entry's start and end strings.
            // Other targets already received their strings from the lost-focus handlers while they
            // were shown. If the target combo is missing, -1 is passed as the target index.
            int nIndex = -1;
            Combo kinTargets = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinTargets != null)
            {
                nIndex = kinTargets.SelectedIndex;
            }

            HncParameterSet kinsokuSet = GetKinsokuSet(nIndex);
            if (kinsokuSet != null)
            {
                int lang = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData);

                KisokuCustom custom = GetKinsokuCustom(nIndex, lang);
                if (custom != null)
                {
                    kinsokuSet.SetInt((int)ItemId.IDC_KinsokuTypeData, 4, (int)KinsokuType.Custom);
                    kinsokuSet.SetInt((int)ItemId.IDC_KinsokuCustomLangTypeData, 4, lang);
                    kinsokuSet.SetString((int)ItemId.IDC_KinsokuStartLineData_Custom, custom.Start);
                    kinsokuSet.SetString((int)ItemId.IDC_KinsokuEndLineData_Custom, custom.End);
                }
            }
            #endregion 금칙 편집기 입력 값 유지

            // Called last, after every direct write to Set and to the framework options above.
            base.OnOK();
        }
        #endregion Override Method

        #region Event Handler
        #region Tab
        /// <summary>
        /// Only a Tab sender is handled. The new index is recorded and nothing else is refreshed.
        /// </summary>
        void Tab_Commanding(object sender, EventArgs e)
        {
            Tab tab = sender as Tab;
            if (tab == null)
            {
                return;
            }

            SetActiveTabIndex(tab.SelectedIndex);
        }
        #endregion Tab

        #region 편집 Tab
        /// <summary>
        /// RecentDocumentCheck Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void RecentDocumentCheck_Commanding(object sender, EventArgs e)
        {
            // Re-evaluates the recent-document count and folder controls from the state of the
            // recent-document check box.
            EnableButtonsEdit();
        }
        #endregion 편집 Tab

        #region 파일 Tab
        /// <summary>
        /// MakeBackupCheck Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void MakeBackupCheck_Commanding(object sender, EventArgs e)
        {
            // Re-evaluates the backup label, path, browse and default controls from the state of
            // the backup check box.
            EnableBackupButtons();
        }

        /// <summary>
        /// 글꼴 포함 Check 처리.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event args</param>
        void FontEmbeddedCheck_Commanding(object sender, EventArgs e)
        {
            // Wired to the IDC_EmbeddedFontSave check box, but it reads the separate enable check
            // box IDC_EmbeddedFontSaveEnable. If the enable box is not checked, the user is warned
            // and the save box is forced back to unchecked, whatever the user just clicked.
            bool isChecked = false;
            Check fontEmbeddedCheck = this.Find<Check>("IDC_EmbeddedFontSaveEnable");
            if (fontEmbeddedCheck == null)
            {
                return;
            }

            // An indeterminate (null) state is treated as unchecked, so the warning path is taken.
            if (fontEmbeddedCheck.IsChecked != null)
            {
                isChecked = (bool)fontEmbeddedCheck.IsChecked;
            }

            if (isChecked == false)
            {
                ((Hnc.Controls.Framework)HslApp.Framework).WarningMessage(HslApp.StringManager.GetString("IDS_EMBEDDEDFONT_WARNING", false));
                Check rightCheck = this.Find<Check>("IDC_EmbeddedFontSave");
                if (rightCheck != null)
                {
                    // IsEventLock is raised only around the programmatic uncheck and lowered
                    // immediately after, so the lock covers exactly that one state change.
                    rightCheck.IsEventLock = true;
                    rightCheck.SetCheckState(false);
                    rightCheck.IsEventLock = false;
                }
            }
        }

        /// <summary>
        /// AutoSaveCheck Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void AutoSaveCheck_Commanding(object sender, EventArgs e)
        {
            // 자동저장 버튼 처리
            EnableAutoSaveButtons();
        }

        /// <summary>
        /// AutoSaveIdleCheck Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void AutoSaveIdleCheck_Commanding(object sender, EventArgs e)
        {
            // 자동저장 유예시간 버튼 처리
            EnableIdleSaveButtons();
        }

        /// <summary>
        /// SaveBrowserButton Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void SaveBrowserButton_Commanding(object sender, EventArgs e)
        {
            // 폴더 열기 다이얼로그
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            // Opens a modal WinForms folder picker. The edit box and Set change only when the
            // picker returns OK, so cancelling keeps the old path.
            dlg.ShowNewFolderButton = false;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Edit pathEdit = this.Find<Edit>("IDC_MakeBackupSavePath");
                if (pathEdit != null)
                {
                    // 설정 저장 경로 메뉴 컨트롤에 변경된 경로 설정
                    pathEdit.Text = dlg.SelectedPath;
                    // Writes the chosen path to Set directly, in addition to updating the edit box
                    // that BindText also ties to this item.
                    Set.SetString((int)ItemId.IDC_MakeBackupSavePath, pathEdit.Text);
                }
            }
        }

        /// <summary>
        /// BasisButton Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void BasisButton_Commanding(object sender, EventArgs e)
        {
            // 설정 저장 경로 메뉴 컨트롤 찾기
            Edit editbox = this.Find<Edit>("IDC_MakeBackupSavePath");
            if (editbox != null)
            {
                // 설정 저장 경로 메뉴 컨트롤에 변경된 경로 설정
                editbox.Text = "";   // "빈문자열" 값이면 기본값임
                // Clears both the edit box and the stored item. The empty string is the stored
                // form of "use the default location".
                Set.SetString((int)ItemId.IDC_MakeBackupSavePath, editbox.Text);
            }
        }

        /// <summary>
        /// Same flow as the backup-folder browse handler, but for the personal templates path. Only
        /// an OK result changes the edit box and the IDC_PersonalTemplates item.
        /// </summary>
        void personalTemplatesBrowserButton_Commanding(object sender, EventArgs e)
        {
            // 폴더 열기 다이얼로그
            System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();
            dlg.ShowNewFolderButton = false;

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Edit pathEdit = this.Find<Edit>("IDC_PersonalTemplates");
                if (pathEdit != null)
                {
                    // 설정 저장 경로 메뉴 컨트롤에 변경된 경로 설정
                    pathEdit.Text = dlg.SelectedPath;
                    Set.SetString((int)ItemId.IDC_PersonalTemplates, pathEdit.Text);
                }
            }
        }
        #endregion 파일 Tab

        #region 정보 Tab
        /// <summary>
        /// 금칙 종류 선택 이벤트
        /// </summary>
        void KinsokuTargetCombo_Commanding(object sender, EventArgs e)
        {
            // Reacts to a change of the kinsoku target. SetKinsokuCtrl loads the target's stored
            // type and strings first. EnableKinsoku then recomputes which radios and edit boxes
            // are enabled from the radio state just loaded.
            Combo kinsokuTargetCombo = sender as Combo;
            if (kinsokuTargetCombo == null)
            {
                return;
            }
            SetKinsokuCtrl(kinsokuTargetCombo.SelectedIndex);
            EnableKinsoku();
        }

        void KinsokuLanguageCombo_Commanding(object sender, EventArgs e)
        {
            Combo kinsokuLangCombo = sender as Combo;
            if (kinsokuLangCombo == null)
            {
                return;
            }

            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo == null)
            {
                return;
            }

            ISelectable kinsokuTypeRadio = this.Find<ISelectable>("IDC_KinsokuType");
            if (kinsokuTypeRadio == null)
            {
                return;
            }

            // Works on the parameter set of the target currently selected. Each lookup that fails
            // leaves settings and controls untouched.
            HncParameterSet kinsokuSet = GetKinsokuSet(kinsokuTargetCombo.SelectedIndex);
            if (kinsokuSet == null)
            {
                return;
            }

            // Chooses the type radio after a language change. A language other than the target's
            // custom language gets Standard, or Advanced for Japanese when the stored advanced
            // flag is set. The custom language itself gets Custom. Example: custom language 0
            // (Korean), user picks Japanese with advanced flag 1 gives radio 1, and picking Korean
            // again gives radio 2. While the custom language is -1, Custom is never chosen here.
            if (kinsokuLangCombo.SelectedIndex != kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData))
            {
                kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Standard;
                if (kinsokuLangCombo.SelectedIndex == (int)KinsokuLang.JPN)
                {
                    if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuTypeAdvancedData) == (int)KinsokuType.Advanced)
                    {
                        kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Advanced;
                    }
                }
            }
            else
            {
                kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Custom;
            }

            // Stores the chosen type and language before UpdateKinsokuCtrl, because SetKinsokuCtrl
            // reloads the radio and edit boxes from these very items.
            kinsokuSet.SetInt((int)ItemId.IDC_KinsokuTypeData, 4, kinsokuTypeRadio.SelectedIndex);
            kinsokuSet.SetInt((int)ItemId.IDC_KinsokuLangTypeData, 4, kinsokuLangCombo.SelectedIndex);

            UpdateKinsokuCtrl(kinsokuTargetCombo.SelectedIndex);
        }

        void KinsokuTypeRadio_Commanding(object sender, EventArgs e)
        {
            ISelectable kinsokuTypeRadio = sender as ISelectable;
            if (kinsokuTypeRadio == null)
            {
                return;
            }

            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo == null)
            {
                return;
            }
            HncParameterSet kinsokuSet = GetKinsokuSet(kinsokuTargetCombo.SelectedIndex);
            if (kinsokuSet == null)
            {
                return;
            }

            // Stores the radio index as the target's type. Only for Japanese is the advanced flag
            // also kept: index 1 stores Advanced, and any other index, Custom included, stores
            // Standard. Example: Japanese with radio 2 stores TypeData 2 and advanced flag 0.
            // UpdateKinsokuCtrl then reloads the edit boxes for the new type.
            kinsokuSet.SetInt((int)ItemId.IDC_KinsokuTypeData, 4, kinsokuTypeRadio.SelectedIndex);

            if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuLangTypeData) == (int)KinsokuLang.JPN)
            {
                // 일본어 일때만 고급 사용 여부 저장
                if (kinsokuTypeRadio.SelectedIndex == 1)
                {
                    kinsokuSet.SetInt((int)ItemId.IDC_KinsokuTypeAdvancedData, 4, (int)KinsokuType.Advanced);
                }
                else
                {
                    kinsokuSet.SetInt((int)ItemId.IDC_KinsokuTypeAdvancedData, 4, (int)KinsokuType.Standard);
                }
            }

            UpdateKinsokuCtrl(kinsokuTargetCombo.SelectedIndex);
        }

        /// <summary>
        /// 커스텀 금칙 - 행의 시작부분 Edit 컨트롤에서 포커스 잃었을 때 이벤트
        /// </summary>
        void KinsokuStartEdit_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit startEdit = sender as Edit;
            if (startEdit == null)
            {
                return;
            }

            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo == null)
            {
                return;
            }

            HncParameterSet kinsokuSet = GetKinsokuSet(kinsokuTargetCombo.SelectedIndex);
            if (kinsokuSet == null)
            {
                return;
            }

            // The entry is looked up by the target's current language (IDC_KinsokuLangTypeData),
            // not by its stored custom language.
            int lang = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuLangTypeData);

            // Updates the start string of an existing entry. If there is none, a new entry is
            // created from this text and the current end box text. No entry is created when the
            // end box is missing.
            KisokuCustom custom = GetKinsokuCustom(kinsokuTargetCombo.SelectedIndex, lang);
            if (custom != null)
            {
                custom.Start = startEdit.Text;
            }
            else
            {
                Edit lineEdit = this.Find<Edit>("IDC_KinsokuEndLine");
                if (lineEdit != null)
                {
                    KisokuCustom newValue = new KisokuCustom(kinsokuTargetCombo.SelectedIndex, lang, startEdit.Text, lineEdit.Text);
                    kinsokuCustomList.Add(newValue);
                }
            }

            // The target's custom start item is written whatever the current type, so text typed
            // here reaches Set even before OK.
            kinsokuSet.SetString((int)ItemId.IDC_KinsokuStartLineData_Custom, startEdit.Text);
        }

        /// <summary>
        /// 커스텀 금칙 - 행의 마지막 부분 Edit 컨트롤에서 포커스 잃었을 때 이벤트
        /// </summary>
        void KinsokuEndEdit_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit endEdit = sender as Edit;
            if (endEdit == null)
            {
                return;
            }

            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo == null)
            {
                return;
            }

            HncParameterSet kinsokuSet = GetKinsokuSet(kinsokuTargetCombo.SelectedIndex);
            if (kinsokuSet == null)
            {
                return;
            }

            int lang = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuLangTypeData);

            // Mirror of the start handler: the end string of an existing entry is updated, or a
            // new entry is built with the current start box text.
            KisokuCustom custom = GetKinsokuCustom(kinsokuTargetCombo.SelectedIndex, lang);
            if (custom != null)
            {
                custom.End = endEdit.Text;
            }
            else
            {
                Edit lineEdit = this.Find<Edit>("IDC_KinsokuStartLine");
                if (lineEdit != null)
                {
                    KisokuCustom newValue = new KisokuCustom(kinsokuTargetCombo.SelectedIndex, lang, lineEdit.Text, endEdit.Text);
                    kinsokuCustomList.Add(newValue);
                }
            }

            // The target's custom end item is written on every focus loss from this box.
            kinsokuSet.SetString((int)ItemId.IDC_KinsokuEndLineData_Custom, endEdit.Text);
        }
        #endregion 정보 Tab

        #region 글꼴 Tab
        /// <summary>
        /// ViewRecentFont Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void ViewRecentFontCheck_Commanding(object sender, EventArgs e)
        {
            EnableRecentFont();
        }

        /// <summary>
        /// 글꼴목록 - 기본보기, 사용자설정 컨트롤들 활성 설정
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void DisplayFontListRadio_Commanding(object sender, EventArgs e)
        {
            EnableSetupFontList();
        }

        /// <summary>
        /// SetFontListButton Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void SetFontListButton_Commanding(object sender, EventArgs e)
        {
            // Shows the font list setup dialog modally and disposes it once it closes.
            FontListSetupDlg newDlg = new FontListSetupDlg(Engine);
            if (newDlg != null)
            {
                newDlg.ShowDialog();
                newDlg.Dispose();
                newDlg = null;
            }
        }

        /// <summary>
        /// DefaultFontListButton Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void DefaultFontListButton_Commanding(object sender, EventArgs e)
        {
            string strMsg = Engine.StringManager.GetString("IDS_ResetFontListQuestion", true);
            string strTitle = Engine.StringManager.GetString("IDS_SetFontList", true);
            // Asks for confirmation before resetting the shared font list. Only a return of 6
            // performs the reset. The result message reuses the same title.
            int nRet = Engine.Framework.WarningMessage(strMsg, strTitle, 4);

            // Yes(6)
            if (nRet == 6)
            {
                ((OfficeControlEngine)HslApp.ControlEngine).FontListInfoManager.ResetList();

                strMsg = Engine.StringManager.GetString("IDS_ResetFontListResultMsg", true);
                Engine.Framework.WarningMessage(strMsg, strTitle, 0);
            }
        }

        /// <summary>
        /// UseHFT Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void UseFSL_Commanding(object sender, EventArgs e)
        {
            // FSL Button
            EnableFSL();
        }
        #endregion 글꼴 Tab

        #region 기타 Tab
        /// <summary>
        /// ResetEnvironmentButton Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void ResetEnvironmentButton_Commanding(object sender, EventArgs e)
        {
            // A result of 2 from the confirmation ends the handler without raising the event. Any
            // other result raises it.
            int nRet = Engine.Framework.InfoMessageUsingKey("IDS_AskResetEnvironment", "", 1);
            if (nRet == 2)
            {
                return;
            }

            // The delegate is copied into a local before the null check, so a subscriber removed
            // between the check and the call cannot turn the call into a null dereference.
            RoutedEventHandler temp = ExecuteResetEnv;

            if (temp != null)
            {
                temp(this, null);
            }
        }

        /// <summary>
        /// RemoveSearchButton Commanding Event Handler.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        void RemoveSearchButton_Commanding(object sender, EventArgs e)
        {
            OnExecuteRemoveSearch();
        }

        void use3d_Commanding(object sender, EventArgs e)
        {
            ISelectEditable sel = this.Find<ISelectEditable>("IDC_3DShapeRendering");
            if (sel != null)
            {
                // Compares the selection with the framework option as it currently stands, not
                // with Set. The option is written only in OnOK. Example: option set gives currSel
                // 1; picking 0 shows the restart warning, and picking 1 again shows nothing.
                int currSel = (Engine.Framework.IsOption("DisableUse3DRender")) ? 1 : 0;

                if (currSel != sel.SelectedIndex)
                {
                    // 3d 렌더링 옵션을 변경하였을 경우에는 다시 시작해야만 적용되므로 경고 창 띄운다.
                    Hnc.Controls.MessageBox.Show(Engine, Engine.StringManager.GetString("IDS_RestartToTakeEffect", true), "", Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Warning);
                }
            }
        }
        #endregion 기타 Tab

        #region 도구상자
        /// <summary>
        /// Routed event 'ExecuteRemoveSearch' 발생.
        /// </summary>
        private void OnExecuteRemoveSearch()
        {
            // Same copy-then-invoke pattern as the reset-environment handler, with this dialog as
            // sender and null args.
            RoutedEventHandler temp = ExecuteRemoveSearch;

            if (temp != null)
            {
                temp(this, null);
            }
        }
        #endregion 도구상자

        void moreView_Commanding(object sender, EventArgs e)
        {
            // Opens the "more view" sub-dialog modally and disposes it when it closes. This
            // handler is attached only when the TFOffice option is off.
            MoreViewDlg newDlg = new MoreViewDlg(Engine);
            if (newDlg != null)
            {
                newDlg.ShowDialog();
                newDlg.Dispose();
                newDlg = null;
            }
        }
        #endregion Event Handler

        #region Method
        /// <summary>
        /// 다이얼로그의 활성화 된 탭 인덱스 설정.
        /// </summary>
        /// <param name="index">탭의 SelectedIndex</param>
        private void SetActiveTabIndex(int index)
        {
            ActiveTabIndex = index;
        }

        /// <summary>
        /// 컨트롤 초기화.
        /// </summary>
        private void InitCtrl()
        {
            // 즉시 미리보기 CheckBox
            Check ImmediatelyPreviewCheck = this.Find<Check>("IDC_UseRealTimePreview");
            // If the real-time preview check box is not in the layout, the method returns here. In
            // that case none of the later initialisation in this method runs: tab selection, save
            // format capture, 3D option, kinsoku, PDF list and toast tip.
            if (ImmediatelyPreviewCheck == null)
            {
                return;
            }

            // The preview check box is hidden unless the ActionPreview option is exactly 1.
            // EnableControls applies the same test before EnableLivePreview.
            if (Engine.Framework.GetOption("ActionPreview") != 1)
            {
                ImmediatelyPreviewCheck.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
            }

            #region 탭
            // 활성 선택 탭 처리
            Tab tab = this.Find<Tab>("IDC_ConfigTab");
            if (tab != null)
            {
                // 초기 활성 탭은 편집 카테고리.
                if (Set.ItemExist((int)SetId.Main))
                {
                    // The active tab comes from the SetId.Main item when it exists; SetId.Main has
                    // the same numeric value as ItemId.IDC_ConfigTab. Without that item the first
                    // tab is used. Either way the result is recorded for SetFocusCtrl.
                    int activeIndex = (int)Set.GetUInt((int)SetId.Main);
                    tab.SelectedIndex = activeIndex;
                }
                else
                {
                    tab.SelectedIndex = 0;
                }

                SetActiveTabIndex(tab.SelectedIndex);
            }
            #endregion 탭

            #region 파일저장 카테고리
            // 일반저장 형식
            if (((Hnc.Controls.Framework)HslApp.Framework).IsOption("TFOffice"))
            {
                // Under TFOffice, the format label and combo are hidden only when both are found.
                // SaveFormatIndex keeps -1, and OnOK skips the format comparison under this option
                // anyway.
                Label saveFormatLabel = this.Find<Label>("IDC_SaveFileFormat");
                Combo saveFormatCMB = this.Find<Combo>("IDC_SaveFileFormatCombo");
                if (saveFormatLabel != null && saveFormatCMB != null)
                {
                    saveFormatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                    saveFormatCMB.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
            }
            else
            {
                // The format index is captured only when IDC_SaveFileFormat holds a nonzero value.
                // Otherwise SaveFormatIndex stays -1.
                if (Set.GetUInt((int)ItemId.IDC_SaveFileFormat) != 0)
                {
                    SaveFormatIndex = (int)Set.GetUInt((int)ItemId.IDC_SaveFileFormatCombo);
                }
            }
            #endregion 파일저장 카테고리

            #region 기타 카테고리
            // 3D Rendering Option
            ISelectEditable shapeRender = this.Find<ISelectEditable>("IDC_3DShapeRendering");
            if (shapeRender != null)
            {
                // Shows 1 when the DisableUse3DRender option is set. The combo is disabled when
                // Render3DUtil reports 3D rendering as unsupported, but it still shows the stored
                // option.
                shapeRender.SelectedIndex = (Engine.Framework.IsOption("DisableUse3DRender")) ? 1 : 0;
                if (HncOfficeModule.Render3DUtil.IsUnsupported())
                {
                    shapeRender.IsEnabled = false;
                }
                else {
                    shapeRender.IsEnabled = true;
                }
            }
            #endregion 기타 카테고리

            // The three helpers each look up their own controls, so the missing-control early
            // returns inside one of them do not stop the others.
            InitKinsokuCtrl();
            InitPDFDriverList();
            InitToastTipCtrl();
        }

        /// <summary>
        /// 금칙 편집 컨트롤 초기화.
        /// </summary>
        private void InitKinsokuCtrl()
        {
            // All five kinsoku controls must exist. If any is missing, neither the target list nor
            // kinsokuCustomList is filled.
            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo == null)
            {
                return;
            }

            Combo kinsokuLangCombo = this.Find<Combo>("IDC_KinsokuLanguage");
            if (kinsokuLangCombo == null)
            {
                return;
            }

            ISelectable kinsokuTypeRadio = this.Find<ISelectable>("IDC_KinsokuType");
            if (kinsokuTypeRadio == null)
            {
                return;
            }

            Edit kinsokuStartFrameEdt = this.Find<Edit>("IDC_KinsokuStartLine");
            if (kinsokuStartFrameEdt == null)
            {
                return;
            }

            Edit kinsokuEndFrameEdt = this.Find<Edit>("IDC_KinsokuEndLine");
            if (kinsokuEndFrameEdt == null)
            {
                return;
            }

            // 금칙 종류 목록
            int nCount = GetKinsokuTargetCount();
            // One combo item per entry of IDC_KinsokuDatas, in array order, so the combo index
            // equals the array index that GetKinsokuSet takes.
            for (int i = 0; i < nCount; i++)
            {
                HncParameterSet targetSet = GetKinsokuSet(i);

                string frameTypeName = targetSet.GetString((int)ItemId.IDC_KinsokuTargetData);

                kinsokuTargetCombo.AddItem(new Data(frameTypeName));

                // Only targets stored with type Custom get an entry, built from their custom
                // language and custom strings, so edits can later find their strings by target and
                // language.
                int nKisokuType = targetSet.GetInt((int)ItemId.IDC_KinsokuTypeData);
                if (nKisokuType == (int)KinsokuType.Custom)
                {
                    // 커스텀 금칙 정보 설정
                    int customLang = targetSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData);
                    string custStart = targetSet.GetString((int)ItemId.IDC_KinsokuStartLineData_Custom);
                    string custEnd = targetSet.GetString((int)ItemId.IDC_KinsokuEndLineData_Custom);

                    KisokuCustom kisokuCustom = new KisokuCustom(i, customLang, custStart, custEnd);
                    kinsokuCustomList.Add(kisokuCustom);
                }
            }

            // 금칙 지정 언어 목록
            kinsokuLangCombo.AddItem(new Data(HslApp.StringManager.GetString("IDS_LANG_KOR", false)));
            kinsokuLangCombo.AddItem(new Data(HslApp.StringManager.GetString("IDS_LANG_JPN", false)));
            kinsokuLangCombo.AddItem(new Data(HslApp.StringManager.GetString("IDS_LANG_CHS", false)));
            kinsokuLangCombo.AddItem(new Data(HslApp.StringManager.GetString("IDS_LANG_CHT", false)));

            // The language items above are added in the order Korean, Japanese, Simplified,
            // Traditional, so a combo index equals the matching KinsokuLang value. The other
            // handlers rely on that when comparing combo indexes with stored language values.
            // Target 0 is shown first.
            kinsokuTargetCombo.SelectedIndex = 0;

            // Kinsoku Set 설정.
            HncParameterSet kinsokuSet = GetKinsokuSet(kinsokuTargetCombo.SelectedIndex);
            if (kinsokuSet == null)
            {
                return;
            }

            bool bCusom = false;
            // The initial language is chosen by UI culture, not by the target's stored language.
            // For the four known cultures, a target whose custom language equals that language
            // starts in Custom mode. Otherwise the built-in strings are shown: Advanced strings
            // for Japanese when the advanced flag is set, else Standard strings. Any other culture
            // shows Korean Standard strings and never Custom.
            string country = Engine.Framework.GetCulture();
            if (country == "ko-KR")
            {
                kinsokuLangCombo.SelectedIndex = 0;

                if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData) == (int)KinsokuLang.KOR)
                {
                    bCusom = true;
                }
                else
                {
                    kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Standard; // 표준금칙
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_KOR);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_KOR);
                }
                UpdateKinsokuCaption(kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData));
            }
            else if (country == "ja-JP")
            {
                kinsokuLangCombo.SelectedIndex = 1;

                if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData) == (int)KinsokuLang.JPN)
                {
                    bCusom = true;
                }
                else
                {
                    if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuTypeAdvancedData) == (int)KinsokuType.Advanced)
                    {
                        kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Advanced; // 고급금칙
                        kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_JPN_Strict);
                        kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_JPN_Strict);
                    }
                    else
                    {
                        kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Standard; // 표준금칙
                        kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_JPN);
                        kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_JPN);
                    }
                }
            }
            else if (country == "zh-CN")
            {
                kinsokuLangCombo.SelectedIndex = 2;

                if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData) == (int)KinsokuLang.CHS)
                {
                    bCusom = true;
                }
                else
                {
                    kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Standard;
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_CHS);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_CHS);
                }
            }
            else if (country == "zh-TW")
            {
                kinsokuLangCombo.SelectedIndex = 3;

                if (kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData) == (int)KinsokuLang.CHT)
                {
                    bCusom = true;
                }
                else
                {
                    kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Standard;
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_CHT);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_CHT);
                }
            }
            else
            {
                kinsokuLangCombo.SelectedIndex = 0;

                kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Standard;
                kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_KOR);
                kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_KOR);
            }

            // In Custom mode the radio is set to Custom, the edit boxes show the stored custom
            // strings, and they stay editable. In every other case they are disabled.
            if (bCusom)
            {
                kinsokuTypeRadio.SelectedIndex = (int)KinsokuType.Custom;

                kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_Custom);
                kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_Custom);

                EnableKinsokuCustomEdit(true);
            }
            else
            {
                EnableKinsokuCustomEdit(false);
            }
            // The caption shows the stored custom language; -1 or any other unknown value displays
            // IDS_NONE.
            UpdateKinsokuCaption(kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData));
        }

        private void InitToastTipCtrl()
        {
            // Seeds the toast tip check box from the frame site. This runs inside InitCtrl, before
            // SetupBinder binds the same box to ItemId.IDC_ToastTip.
            ICheckable toastTipCheck = this.Find<ICheckable>("IDC_ToastTip");
            toastTipCheck.IsChecked = Engine.FrameSite.IsShowToastTip;
        }

        /// <summary>
        /// PDF 드라이버 목록 설정
        /// </summary>
        private void InitPDFDriverList()
        {
            // The list is rebuilt from scratch on each call.
            Combo cbo = this.Find<Combo>("IDC_PDFDriverList");
            if (cbo == null)
            {
                return;
            }
            cbo.RemoveAll();

            string findID = null;

            // 기존에 설정되었던 PDF Driver
            if (Set.ItemExist((int)ItemId.IDC_PDFDriverName))
                findID = Set.GetString((int)ItemId.IDC_PDFDriverName);

            // Index 0 is always the "None" item, so driver i of the stored array appears at combo
            // index i + 1.
            int curIndex = 0;
            cbo.AddItem(new Data(Engine.StringManager.GetString("IDS_None", false)));

            HncParameterArray arr = Set.GetItemArray((int)ItemId.IDC_PDFDriverInfoList);
            if (arr != null)
            {
                int totalCount = arr.GetCount();
                for (int i = 0; i < totalCount; i++)
                {
                    string itemId = arr.GetString(i);

                    // Example: stored name "B" and drivers [A, B] give items None, A, B and select
                    // index 2. A null or empty stored name never matches, and if the name appears
                    // more than once, the last match wins. No match keeps index 0, as the comment
                    // below says.
                    if (!String.IsNullOrEmpty(findID) && findID == itemId)
                        curIndex = i + 1;

                    cbo.AddItem(new Data(itemId));
                }
            }

            // 기존에 설정되었던 대상들이 현재 시스템에서는 없음(제거되었거나 나보다 최신버전), 기본 None 설정.
            cbo.SelectedIndex = curIndex;

            Tab configTab = this.Find<Tab>("IDC_ConfigTab");
            if (configTab != null)
            {
                // Besides the driver list, this records the config tab's currently selected index
                // in the application property for the last config tab.
                HslApp.Instance.AppProperty.SetProperty(Define.HslDef.HslFrameProperty.HSL_PROPERTY_CONFIG_DLG_LAST_TAB, configTab.SelectedIndex);
            }
        }

        /// <summary>
        /// SetupBinder.
        /// </summary>
        private void SetupBinder()
        {
            // One binder per tab. Each binds only the controls it finds, so a control missing from
            // the layout is simply left unbound.
            SetupBinderEditTab();
            SetupBinderFileTab();
            SetupBinderInfoTab();
            SetupBinderFontTab();
            SetupBinderEtcTab();
        }

        private void InitCommanding()
        {
            // The tab handler and each tab's handlers are attached here, after the binders, so the
            // initial values are already in place.
            Tab tab = this.Find<Tab>("IDC_ConfigTab");
            if (tab != null)
            {
                tab.Commanding += new EventHandler(Tab_Commanding);
            }

            InitCommandingEditTab();
            InitCommandingFileTab();
            InitCommandingInfoTab();
            InitCommandingFontTab();
            InitCommandingEtcTab();
        }

        /// <summary>
        /// 분기용 컨트롤 활성 처리.
        /// </summary>
        private void EnableControls()
        {
            // Runs every enable rule once, so the dependent controls match the loaded values
            // before the user changes anything.
            EnableButtonsEdit();
            EnableBackupButtons();
            EnableAutoSaveButtons();
            EnableIdleSaveButtons();
            EnableEmbeddedFontSaveButton();
            EnableKinsoku();
            EnableRecentFont();
            EnableSetupFontList();
            EnableFSL();

            // Live preview locking is applied only when ActionPreview is 1, the same condition
            // under which InitCtrl leaves the preview check box visible.
            if (Engine.Framework.GetOption("ActionPreview") == 1)
            {
                EnableLivePreview();
            }
        }

        /// <summary>
        /// 설정창 접근시 포커스 위치 지정.
        /// </summary>
        private void SetFocusCtrl()
        {
            string ctrlId = null;

            // Maps tab indexes 0 to 4 to one control per tab. Example: ActiveTabIndex 2 gives
            // IDC_Name. Any other index leaves focus where it was.
            switch (ActiveTabIndex)
            {
            case 0:
                {
                    // 편집
                    // 최근 문서 체크
                    ctrlId = "IDC_CheckMenuViewRecentDocument";
                }
                break;
            case 1:
                {
                    // 파일
                    // 백업 파일 저장
                    ctrlId = "IDC_MakeBackupFile";
                }
                break;
            case 2:
                {
                    // 정보
                    // 이름
                    ctrlId = "IDC_Name";
                }
                break;
            case 3:
                {
                    // 글꼴
                    ctrlId = "IDC_PreviewFontToolBox";
                }
                break;

            case 4:
                {
                    // 기타
                    ctrlId = "IDC_ResetEnvironment";
                }
                break;
            default:
                break;
            }

            // No focus change when the index had no mapping or the control is not in the layout.
            if (String.IsNullOrEmpty(ctrlId))
            {
                return;
            }

            Hnc.Controls.Views.View tabPageCtrl = this.Find<Hnc.Controls.Views.View>(ctrlId);
            if (tabPageCtrl == null)
            {
                return;
            }

            tabPageCtrl.Focus();
        }

        /// <summary>
        /// 첫 번째 매개변수의 체크상태에 따른 후속 버튼 활성 처리 총괄 함수.
        /// </summary>
        /// <param name="checkId">체크 버튼 ID</param>
        /// <param name="subCtrlIds">활성/비활성 대상 컨트롤들</param>
        private void EnableButtons(string checkId, params string[] subCtrlIds)
        {
            // Sets IsEnabled on each listed control to the check box's state. A missing check box
            // changes nothing. An indeterminate state disables the controls, listed ids not found
            // are skipped, and an empty subCtrlIds array leaves every control as it is.
            bool check = false;
            Check tempCheck = this.Find<Check>(checkId);
            if (tempCheck == null)
            {
                return;
            }

            if (tempCheck.IsChecked != null)
            {
                check = (bool)tempCheck.IsChecked;
            }

            foreach (string ctrlId in subCtrlIds)
            {
                Hnc.Controls.Views.View selectorCtrl = this.Find<Hnc.Controls.Views.View>(ctrlId);
                if (selectorCtrl != null)
                {
                    selectorCtrl.IsEnabled = check;
                }
            }
        }
        
        /// <summary>
        /// 편집.
        /// </summary>
        private void EnableButtonsEdit()
        {
            // 최근 문서 관련
            EnableButtons("IDC_CheckMenuViewRecentDocument", "IDC_MenuViewRecentDocument",
                    "IDC_TempFolderRecentDocument");
        }

        /// <summary>
        /// 파일.
        /// </summary>
        private void EnableBackupButtons()
        {
            // 백업 파일 저장 처리.
            EnableButtons("IDC_MakeBackupFile", "IDC_MakeBackupLabel", "IDC_MakeBackupSavePath", "IDC_MakeBackupBrowser",
                        "IDC_MakeBackupDefault");
        }

        /// <summary>
        /// 자동으로 임시 파일 저장(컨트롤 #12 종속).
        /// </summary>
        private void EnableAutoSaveButtons()
        {
            // The auto-save period box follows the auto-save check box.
            EnableButtons("IDC_CheckAutoSaveTempFile", "IDC_AutoSaveTempFile");
        }

        /// <summary>
        /// 글꼴 포함(IDC_CheckAutoSaveTempFile 컨트롤 종속).
        /// </summary>
        private void EnableEmbeddedFontSaveButton()
        {
            // 글꼴 포함 컨트롤 처리.
            EnableButtons("IDC_CheckAutoSaveTempFile", "IDC_AutoSaveTempFile");
        }

        /// <summary>
        /// 편집 중 임시 파일 저장 시간 활성 처리.
        /// </summary>
        private void EnableIdleSaveButtons()
        {
            // The idle-save time box follows the idle auto-save check box.
            EnableButtons("IDC_CheckAutoSaveTempFileIdle", "IDC_AutoSaveTempFileIdle");
        }

        /// <summary>
        /// 종류 선택에 따른 컨트롤 활성 처리
        /// </summary>
        private void EnableKinsoku()
        {
            // Needs the current target's set, the language combo, the type radio group and both
            // the Advanced and Custom radio buttons. If any one is missing, nothing is changed.
            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo == null)
            {
                return;
            }

            HncParameterSet kinsokuSet = GetKinsokuSet(kinsokuTargetCombo.SelectedIndex);
            if (kinsokuSet == null)
            {
                return;
            }

            Combo kinsokuLangCombo = this.Find<Combo>("IDC_KinsokuLanguage");
            if (kinsokuLangCombo == null)
            {
                return;
            }

            ISelectable kinsokuTypeRadio = this.Find<ISelectable>("IDC_KinsokuType");
            if (kinsokuTypeRadio == null)
            {
                return;
            }

            Radio kinsokuTypeAdvanced = this.Find<Radio>("IDC_KinsokuAdvancedType");
            if (kinsokuTypeAdvanced == null)
            {
                return;
            }

            Radio kinsokuTypeCustom = this.Find<Radio>("IDC_KinsokuCustomType");
            if (kinsokuTypeCustom == null)
            {
                return;
            }

            // The Advanced radio is enabled only while the language combo shows Japanese.
            if (kinsokuTypeAdvanced != null)
            {
                if (kinsokuLangCombo.SelectedIndex == (int)KinsokuLang.JPN)
                {
                    kinsokuTypeAdvanced.IsEnabled = true;
                }
                else
                {
                    kinsokuTypeAdvanced.IsEnabled = false;
                }
            }

            // In Custom mode the Custom radio and both edit boxes are enabled. Otherwise the edit
            // boxes are disabled, and Custom stays selectable only while the target has no custom
            // language (-1) or its custom language is the one selected. Example: custom language 0
            // (Korean) with Japanese selected disables Custom.
            if (kinsokuTypeRadio.SelectedIndex != (int)KinsokuType.Custom)
            {
                int lang = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData);
                if (lang != -1)
                {
                    if (lang == kinsokuLangCombo.SelectedIndex)
                    {
                        kinsokuTypeCustom.IsEnabled = true;
                        EnableKinsokuCustomEdit(false);
                    }
                    else
                    {
                        kinsokuTypeCustom.IsEnabled = false;
                        EnableKinsokuCustomEdit(false);
                    }
                }
                else
                {
                    kinsokuTypeCustom.IsEnabled = true;
                    EnableKinsokuCustomEdit(false);
                }
            }
            else
            {
                kinsokuTypeCustom.IsEnabled = true;
                EnableKinsokuCustomEdit(true);
            }
        }

        /// <summary>
        /// Both custom edit boxes always get the same enabled state.
        /// </summary>
        private void EnableKinsokuCustomEdit(bool isEnable)
        {
            Hnc.Controls.Views.View kinStartEdit = this.Find<Hnc.Controls.Views.View>("IDC_KinsokuStartLine");
            if (kinStartEdit != null)
            {
                kinStartEdit.IsEnabled = isEnable;
            }

            Hnc.Controls.Views.View kinEndEdit = this.Find<Hnc.Controls.Views.View>("IDC_KinsokuEndLine");
            if (kinEndEdit != null)
            {
                kinEndEdit.IsEnabled = isEnable;
            }
        }

        /// <summary>
        /// 최근 글꼴 표시 활성(최근 글꼴의 최대 갯수 컨트롤 종속).
        /// </summary>
        private void EnableRecentFont()
        {
            // 최근 글꼴의 최대 갯수 컨트롤도 처리.
            EnableButtons("IDC_ViewRecentFont", "IDC_ViewRecentFontCount");
        }

        /// <summary>
        /// 글꼴목록 - 사용자설정 컨트롤 활성 설정.
        /// </summary>
        private void EnableSetupFontList()
        {
            // Index 1 of the font display radio group enables both font list buttons; any other
            // index disables them.
            ISelectable fontDisplayListRadio = this.Find<ISelectable>("IDC_DisplayFontList");
            if (fontDisplayListRadio == null)
            {
                return;
            }

            bool enable = false;
            if (fontDisplayListRadio.SelectedIndex == 1)
            {
                enable = true; // 사용자설정
            }

            Hnc.Controls.Views.View setupFontListButton = this.Find<Hnc.Controls.Views.View>("IDC_SetFontList");
            if (setupFontListButton != null)
            {
                setupFontListButton.IsEnabled = enable;
            }

            Hnc.Controls.Views.View defaultFontListButton = this.Find<Hnc.Controls.Views.View>("IDC_DefaultFontList");
            if (defaultFontListButton != null)
            {
                defaultFontListButton.IsEnabled = enable;
            }
        }

        /// <summary>
        /// FSL 관련 버튼 활성 처리
        /// </summary>
        private void EnableFSL()
        {
            EnableButtons("IDC_FSLEnable");
        }

        /// <summary>
        /// 즉시 미리보기 사용 여부에 따라 설정 가능 여부를 처리
        /// </summary>
        private void EnableLivePreview()
        {
            // Disables the preview check box only when IDC_IsCommunicating exists and is nonzero.
            // Nothing here enables it again.
            if (Set.ItemExist((int)ItemId.IDC_IsCommunicating) && Set.GetUInt((int)ItemId.IDC_IsCommunicating) != 0)
            {
                Hnc.Controls.Views.View livePreviewCtrl = this.Find<Hnc.Controls.Views.View>("IDC_UseRealTimePreview"); ;
                if (livePreviewCtrl != null)
                {
                    livePreviewCtrl.IsEnabled = false;
                }
            }
        }
        #endregion Method

        #region 바인더
        /// <summary>
        /// 편집 탭 바인더 설정.
        /// </summary>
        private void SetupBinderEditTab()
        {
            // 체크 버튼 처리.
            ICheckable chVwMenuDoc = this.Find<ICheckable>("IDC_CheckMenuViewRecentDocument");
            // Each control found in the layout is bound to the ItemId of the same name. The counts
            // use BindNumberEdit and the options use BindCheck.
            if (chVwMenuDoc != null)
            {
                Binder.BindCheck(chVwMenuDoc, Set, (int)ItemId.IDC_CheckMenuViewRecentDocument, false);
            }

            // 다음 개수를 표시에 표시할 개수 지정.
            INumberEditable vwMenuRcDocCount = this.Find<INumberEditable>("IDC_MenuViewRecentDocument");
            if (vwMenuRcDocCount != null)
            {
                Binder.BindNumberEdit(vwMenuRcDocCount, Set, (int)ItemId.IDC_MenuViewRecentDocument, 8);
            }

            // 다른 이름으로 저장 시 최근 문서 목록에 디렉토리 보이게 함.
            ICheckable chTempRcDocCount = this.Find<ICheckable>("IDC_TempFolderRecentDocument");
            if (chTempRcDocCount != null)
            {
                Binder.BindCheck(chTempRcDocCount, Set, (int)ItemId.IDC_TempFolderRecentDocument, false);
            }

            // 최근 문서를 모두보기로 표시
            ICheckable chVwAllRcDocument = this.Find<ICheckable>("IDC_ViewAllDocuments");
            if (chVwAllRcDocument != null)
            {
                Binder.BindCheck(chVwAllRcDocument, Set, (int)ItemId.IDC_ViewAllDocuments, false);
            }

            // 실행 취소 최대 횟수
            INumberEditable undoMaxCount = this.Find<INumberEditable>("IDC_UndoMaxNumber");
            if (undoMaxCount != null)
            {
                Binder.BindNumberEdit(undoMaxCount, Set, (int)ItemId.IDC_UndoMaxNumber, 8);
            }

            // 그리기 모양 유지하기
            ICheckable chKeepDrawShape = this.Find<ICheckable>("IDC_KeepDrawShape");
            if (chKeepDrawShape != null)
            {
                Binder.BindCheck(chKeepDrawShape, Set, (int)ItemId.IDC_KeepDrawShape, false);
            }

            // 제목 글꼴 크기 자동 맞춤
            ICheckable chAutoFontSzTitle = this.Find<ICheckable>("IDC_AutoSetFontSizeTitle");
            if (chAutoFontSzTitle != null)
            {
                Binder.BindCheck(chAutoFontSzTitle, Set, (int)ItemId.IDC_AutoSetFontSizeTitle, false);
            }

            ICheckable chAutFontSzCt = this.Find<ICheckable>("IDC_AutoSetFontSizeContent");
            if (chAutFontSzCt != null)
            {
                Binder.BindCheck(chAutFontSzCt, Set, (int)ItemId.IDC_AutoSetFontSizeContent, false);
            }

            // 붙이기 시 붙이기 옵션 표시
            ICheckable chDisPasteOpt = this.Find<ICheckable>("IDC_DisplayPasteOption");
            if (chDisPasteOpt != null)
            {
                Binder.BindCheck(chDisPasteOpt, Set, (int)ItemId.IDC_DisplayPasteOption, false);
            }

            // 하이퍼링크 목록 자동으로 수정
            ICheckable chAutoChangeHl = this.Find<ICheckable>("IDC_AutoChangeHyperlink");
            if (chAutoChangeHl != null)
            {
                Binder.BindCheck(chAutoChangeHl, Set, (int)ItemId.IDC_AutoChangeHyperlink, false);
            }

            // 문서 수정 중 따옴표 자동으로 고침
            ICheckable chAutoFixHl = this.Find<ICheckable>("IDC_AutoChangeQuotes");
            if (chAutoFixHl != null)
            {
                Binder.BindCheck(chAutoFixHl, Set, (int)ItemId.IDC_AutoChangeQuotes, false);
            }
        }

        /// <summary>
        /// 파일 탭 바인더 설정.
        /// </summary>
        private void SetupBinderFileTab()
        {
            // 백업 파일 저장
            ICheckable chMakeBackup = this.Find<ICheckable>("IDC_MakeBackupFile");
            // The backup check box gets an extra Commanding handler here, in addition to the one
            // InitCommandingFileTab attaches.
            if (chMakeBackup != null)
            {
                chMakeBackup.Commanding += new EventHandler(checkable_Commanding);
                Binder.BindCheck(chMakeBackup, Set, (int)ItemId.IDC_MakeBackupFile, false);
            }

            // 백업 파일 저장 경로
            ITextable backupPathText = this.Find<ITextable>("IDC_MakeBackupSavePath");
            if (backupPathText != null)
            {
                // The backup path is bound as text. The browse and default buttons also write this
                // item directly.
                Binder.BindText(backupPathText, Set, (int)ItemId.IDC_MakeBackupSavePath);
            }

            // 비밀번호가 설정된 파일을 저장하기 전에 암호 확인
            ICheckable chAskPasswordSv = this.Find<ICheckable>("IDC_SetPasswordSave");
            if (chAskPasswordSv != null)
            {
                Binder.BindCheck(chAskPasswordSv, Set, (int)ItemId.IDC_SetPasswordSave, false);
            }

            // IDC_NotifySaveTempFolder
            ICheckable chNotifySaveTemp = this.Find<ICheckable>("IDC_NotifySaveTempFolder");
            if (chNotifySaveTemp != null)
            {
                Binder.BindCheck(chNotifySaveTemp, Set, (int)ItemId.IDC_NotifySaveTempFolder, false);
            }
            
            // IDC_CleanMasterSlide
            ICheckable chCleanMasterSlide = this.Find<ICheckable>("IDC_CleanMasterSlide");
            if (chCleanMasterSlide != null)
            {
                Binder.BindCheck(chCleanMasterSlide, Set, (int)ItemId.IDC_CleanMasterSlide, false);
            }
                    
            // 저장 파일 형식
            ISelectEditable saveFileFormatCombo = this.Find<ISelectEditable>("IDC_SaveFileFormatCombo");
            // The save format combo is bound to IDC_SaveFileFormatCombo, the item that InitCtrl
            // captures and OnOK compares.
            if (saveFileFormatCombo != null)
            {
                Binder.BindSelect(saveFileFormatCombo, Set, (int)ItemId.IDC_SaveFileFormatCombo, 9);
            }

            // 글꼴 포함 처리
            ICheckable chkEmbeddedFont = this.Find<ICheckable>("IDC_EmbeddedFontSaveEnable");
            if(chkEmbeddedFont != null)
            {
                Binder.BindCheck(chkEmbeddedFont, Set, (int)ItemId.IDC_EmbeddedFontSaveEnable, false);
            }

            // 글꼴 포함 저장 설정.
            ICheckable chkRightEmbedded = this.Find<ICheckable>("IDC_EmbeddedFontSave");
            if (chkRightEmbedded != null)
            {
                Binder.BindCheck(chkRightEmbedded, Set, (int)ItemId.IDC_EmbeddedFontSave, false);
            }
            // 자동으로 임시 파일 저장
            ICheckable chauto_inputtime = this.Find<ICheckable>("IDC_CheckAutoSaveTempFile");
            if (chauto_inputtime != null)
            {
                Binder.BindCheck(chauto_inputtime, Set, (int)ItemId.IDC_CheckAutoSaveTempFile, false);
            }

            // 주기(단위 분)
            INumberEditable neditinputTime = this.Find<INumberEditable>("IDC_AutoSaveTempFile");
            if (neditinputTime != null)
            {
                Binder.BindNumberEdit(neditinputTime, Set, (int)ItemId.IDC_AutoSaveTempFile, 8);
            }

            // 노트북 사용자를 위한 편집 중 임시 파일 저장
            ICheckable noteBookUse = this.Find<ICheckable>("IDC_CheckAutoSaveTempFileIdle");
            if (noteBookUse != null)
            {
                Binder.BindCheck(noteBookUse, Set, (int)ItemId.IDC_CheckAutoSaveTempFileIdle, false);
            }

            // 시간(단위 분)
            INumberEditable neditInptTimeIdle = this.Find<INumberEditable>("IDC_AutoSaveTempFileIdle");
            if (neditInptTimeIdle != null)
            {
                Binder.BindNumberEdit(neditInptTimeIdle, Set, (int)ItemId.IDC_AutoSaveTempFileIdle, 8);
            }

            // 사용자 템플릿 기본 경로
            ITextable templatePathText = this.Find<ITextable>("IDC_PersonalTemplates");
            if (templatePathText != null)
            {
                Binder.BindText(templatePathText, Set, (int)ItemId.IDC_PersonalTemplates);
            }
        }

        /// <summary>
        /// 파일 탭 - chMakeBackup ICommandSource sender commanding 이벤트 핸들러.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void checkable_Commanding(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 정보 탭 바인더 설정.
        /// </summary>
        private void SetupBinderInfoTab()
        {
            // 이름
            ITextEditable infoNameText = this.Find<ITextEditable>("IDC_Name");
            // The four user information fields are bound with BindEdit, each to the ItemId of the
            // same name.
            if (infoNameText != null)
            {
                Binder.BindEdit(infoNameText, Set, (int)ItemId.IDC_Name, false);
            }

            // 부서
            ITextEditable infoDeptText = this.Find<ITextEditable>("IDC_Department");
            if (infoDeptText != null)
            {
                Binder.BindEdit(infoDeptText, Set, (int)ItemId.IDC_Department, false);
            }

            // 직위
            ITextEditable infoTitleText = this.Find<ITextEditable>("IDC_Manager");
            if (infoTitleText != null)
            {
                Binder.BindEdit(infoTitleText, Set, (int)ItemId.IDC_Manager, false);
            }

            // 회사
            ITextEditable infoComText = this.Find<ITextEditable>("IDC_Company");
            if (infoComText != null)
            {
                Binder.BindEdit(infoComText, Set, (int)ItemId.IDC_Company, false);
            }
        }

        /// <summary>
        /// 글꼴 탭 바인더 설정.
        /// </summary>
        private void SetupBinderFontTab()
        {
            // 현재 문서에 사용된 글꼴 보기
            ICheckable chPreviewFontToolBox = this.Find<ICheckable>("IDC_PreviewFontToolBox");
            // Font tab bindings. IDC_DisplayFontList uses BindSelect, and its index 1 is the one
            // EnableSetupFontList treats as user-defined.
            if (chPreviewFontToolBox != null)
            {
                Binder.BindCheck(chPreviewFontToolBox, Set, (int)ItemId.IDC_PreviewFontToolBox, false);
            }

            // 최근 글꼴 표시
            ICheckable chViewRecentFont = this.Find<ICheckable>("IDC_ViewRecentFont");
            if (chViewRecentFont != null)
            {
                Binder.BindCheck(chViewRecentFont, Set, (int)ItemId.IDC_ViewRecentFont, false);
            }

            // 최근 글꼴의 최대 개수
            INumberEditable editViewRecentFontCount = this.Find<INumberEditable>("IDC_ViewRecentFontCount");
            if (editViewRecentFontCount != null)
            {
                Binder.BindNumberEdit(editViewRecentFontCount, Set, (int)ItemId.IDC_ViewRecentFontCount, 8);
            }

            // 글꼴 목록 보기
            ISelectEditable selViewFontList = this.Find<ISelectEditable>("IDC_DisplayFontList");
            if (selViewFontList != null)
            {
                Binder.BindSelect(selViewFontList, Set, (int)ItemId.IDC_DisplayFontList, 4);
            }

            // 선호 응용 글꼴 목록 기능 사용
            ICheckable chUseHFT = this.Find<ICheckable>("IDC_FSLEnable");
            if (chUseHFT != null)
            {
                Binder.BindCheck(chUseHFT, Set, (int)ItemId.IDC_FSLEnable, false);
            }
        }

        /// <summary>
        /// 기타 탭 바인더 설정.
        /// </summary>
        private void SetupBinderEtcTab()
        {
            // 즉시 미리보기
            ICheckable chImmediatelyPreview = this.Find<ICheckable>("IDC_UseRealTimePreview");
            // The preview check box is bound even when InitCtrl has hidden it.
            if (chImmediatelyPreview != null)
            {
                Binder.BindCheck(chImmediatelyPreview, Set, (int)ItemId.IDC_UseRealTimePreview, false);
            }

            // 눈금자 단위
            ISelectEditable rulerUnit = this.Find<ISelectEditable>("IDC_DisplayUnit");
            if (rulerUnit != null)
            {
                Binder.BindSelect(rulerUnit, Set, (int)ItemId.IDC_DisplayUnit, 8);
            }

            // 인쇄 시 적용 화면 효과
            ISelectEditable applyViewEffect = this.Find<ISelectEditable>("IDC_PrintSkipEffect");
            if (applyViewEffect != null)
            {
                Binder.BindSelect(applyViewEffect, Set, (int)ItemId.IDC_PrintSkipEffect, 6);
            }

            // 미리보기 그림의 그림자 제거
            ICheckable chkIgnoreAlpha = this.Find<ICheckable>("IDC_PrintIgnoreAlpha");
            if (chkIgnoreAlpha != null)
            {
                Binder.BindCheck(chkIgnoreAlpha, Set, (int)ItemId.IDC_PrintIgnoreAlpha, false);
            }

            // 악성 코드 차단 설정
            ICheckable chMalwareBlocker = this.Find<ICheckable>("IDC_MalwareBlocker");
            if (chMalwareBlocker != null)
            {
                Binder.BindCheck(chMalwareBlocker, Set, (int)ItemId.IDC_MalwareBlocker, false);
            }

            // IDC_IsStartLauncher 버튼
            ICheckable chStartLauncher = this.Find<ICheckable>("IDC_IsStartLauncher");
            if (chStartLauncher != null)
            {
                Binder.BindCheck(chStartLauncher, Set, (int)ItemId.IDC_IsStartLauncher, false);
            }

            //IDC_BallonTip 버튼
            ICheckable chBallonTip = this.Find<ICheckable>("IDC_BallonTip");
            if (chBallonTip != null)
            {
                Binder.BindCheck(chBallonTip, Set, (int)ItemId.IDC_BallonTip, false);
            }

            // IDC_ToastTip 버튼
            ICheckable chToastTip = this.Find<ICheckable>("IDC_ToastTip");
            if (chToastTip != null)
            {
                Binder.BindCheck(chToastTip, Set, (int)ItemId.IDC_ToastTip, false);
            }
        }
        #endregion 바인더

        #region Event Commanding
        /// <summary>
        /// 편집 탭 Commanding 이벤트 초기화.
        /// </summary>
        private void InitCommandingEditTab()
        {
            // 최근 문서 체크
            Check chVwMenuDoc = this.Find<Check>("IDC_CheckMenuViewRecentDocument");
            // Only the recent-document check box needs a handler on this tab. The other bound
            // controls have no enable dependencies.
            if (chVwMenuDoc != null)
            {
                chVwMenuDoc.Commanding += new EventHandler(RecentDocumentCheck_Commanding);
            }
        }

        /// <summary>
        /// 파일 탭 Commanding 이벤트 초기화.
        /// </summary>
        private void InitCommandingFileTab()
        {
            // Make Backup 문서 저장 체크
            Check chMakeBackup = this.Find<Check>("IDC_MakeBackupFile");
            // Handlers for this tab either refresh dependent enable states or write paths straight
            // to Set.
            if (chMakeBackup != null)
            {
                chMakeBackup.Commanding += new EventHandler(MakeBackupCheck_Commanding);
            }

            // 편집 중 임시 파일 저장
            Check chauto_inputtime = this.Find<Check>("IDC_CheckAutoSaveTempFile");
            if (chauto_inputtime != null)
            {
                chauto_inputtime.Commanding += new EventHandler(AutoSaveCheck_Commanding);
            }

            // 글꼴 포함 저장
            Check rightCheck = this.Find<Check>("IDC_EmbeddedFontSave");
            if(rightCheck != null)
            {
                // This handler is attached to the save check box, not to
                // IDC_EmbeddedFontSaveEnable, so it runs when the user toggles the save option.
                rightCheck.Commanding += new EventHandler(FontEmbeddedCheck_Commanding);               
            }

            Check chidle_inputtime = this.Find<Check>("IDC_CheckAutoSaveTempFileIdle");
            if (chidle_inputtime != null)
            {
                chidle_inputtime.Commanding += new EventHandler(AutoSaveIdleCheck_Commanding);
            }

            // MakeBackupBrowser
            Button chSaveBrowser = this.Find<Button>("IDC_MakeBackupBrowser");
            if (chSaveBrowser != null)
            {
                chSaveBrowser.Commanding += new EventHandler(SaveBrowserButton_Commanding);
            }

            // 기본값
            Button btBasis = this.Find<Button>("IDC_MakeBackupDefault");
            if (btBasis != null)
            {
                btBasis.Commanding += new EventHandler(BasisButton_Commanding);
            }

            Button personalTemplatesBrowser = this.Find<Button>("IDC_PersonalTemplatesBrowser");
            if (personalTemplatesBrowser != null)
            {
                personalTemplatesBrowser.Commanding += new EventHandler(personalTemplatesBrowserButton_Commanding);
            }
        }

        /// <summary>
        /// 정보 탭 Commanding 이벤트 초기화.
        /// </summary>
        private void InitCommandingInfoTab()
        {
            Combo kinsokuTargetCombo = this.Find<Combo>("IDC_KinsokuTarget");
            if (kinsokuTargetCombo != null)
            {
                // All kinsoku editor controls are wired here. The edit boxes use LostFocus rather
                // than Commanding, so typed text is committed to Set only when focus leaves a box.
                kinsokuTargetCombo.Commanding += new EventHandler(KinsokuTargetCombo_Commanding);
            }

            Combo kinsokuLangCombo = this.Find<Combo>("IDC_KinsokuLanguage");
            if (kinsokuLangCombo != null)
            {
                kinsokuLangCombo.Commanding += new EventHandler(KinsokuLanguageCombo_Commanding);
            }

            Radio kinsokuTypeRadio = this.Find<Radio>("IDC_KinsokuType");
            if (kinsokuTypeRadio != null)
            {
                kinsokuTypeRadio.Commanding += new EventHandler(KinsokuTypeRadio_Commanding);
            }

            Edit kinsokuStartFrameEdt = this.Find<Edit>("IDC_KinsokuStartLine");
            if (kinsokuStartFrameEdt != null)
            {
                kinsokuStartFrameEdt.LostFocus += new RoutedEventHandler(KinsokuStartEdit_LostFocus);
            }

            Edit kinsokuEndFrameEdt = this.Find<Edit>("IDC_KinsokuEndLine");
            if (kinsokuEndFrameEdt != null)
            {
                kinsokuEndFrameEdt.LostFocus += new RoutedEventHandler(KinsokuEndEdit_LostFocus);
            }
        }

        /// <summary>
        /// 글꼴 탭 Commanding 이벤트 초기화.
        /// </summary>
        private void InitCommandingFontTab()
        {
            // 최근 글꼴 표시
            Check chViewRecentFont = this.Find<Check>("IDC_ViewRecentFont");
            if (chViewRecentFont != null)
            {
                chViewRecentFont.Commanding += new EventHandler(ViewRecentFontCheck_Commanding);
            }

            // 글꼴 목록 - 기본보기, 사용자설정
            Radio fontDisplayListRadio = this.Find<Radio>("IDC_DisplayFontList");
            if (fontDisplayListRadio != null)
            {
                fontDisplayListRadio.Commanding += new EventHandler(DisplayFontListRadio_Commanding);
            }

            Button setupFontListButton = this.Find<Button>("IDC_SetFontList");
            if (setupFontListButton != null)
            {
                setupFontListButton.Commanding += new EventHandler(SetFontListButton_Commanding);
            }

            Button defaultFontListButton = this.Find<Button>("IDC_DefaultFontList");
            if (defaultFontListButton != null)
            {
                defaultFontListButton.Commanding += new EventHandler(DefaultFontListButton_Commanding);
            }

            Check chUseHFT = this.Find<Check>("IDC_FSLEnable");
            if (chUseHFT != null)
            {
                chUseHFT.Commanding += new EventHandler(UseFSL_Commanding);
            }
        }

        /// <summary>
        /// 기타 탭 Commanding 이벤트 초기화.
        /// </summary>
        private void InitCommandingEtcTab()
        {
            // 환경 초기화
            Button chSetting = this.Find<Button>("IDC_ResetEnvironment");
            if (chSetting != null)
            {
                // Reset environment and remove-search-history buttons only raise this class's
                // events after any confirmation. The 3D combo only warns about a restart.
                chSetting.Commanding += new EventHandler(ResetEnvironmentButton_Commanding);
            }

            Button chRemoveSet = this.Find<Button>("IDC_RemoveSearchHistory");
            if (chRemoveSet != null)
            {
                chRemoveSet.Commanding += new EventHandler(RemoveSearchButton_Commanding);
            }

            // 3D 쉐입 렌더링
            ISelectEditable shapeRender = this.Find<ISelectEditable>("IDC_3DShapeRendering");
            if (shapeRender != null)
            {
                shapeRender.Commanding += new EventHandler(use3d_Commanding);
            }

            // User-information controls are initialised here, so the usage agreement check box and
            // the MoreView handler are set up as part of InitCommanding.
            InitUserInfoControl();
        }

        /// <summary>
        /// 해당 금칙 대상의 건 수
        /// </summary>
        private int GetKinsokuTargetCount()
        {
            // Returns 0 when the target array item is absent, which leaves both the target combo
            // and kinsokuCustomList empty.
            HncParameterArray arrParamSet = Set.GetItemArray((int)ItemId.IDC_KinsokuDatas);
            if(arrParamSet == null)
            {
                return 0;
            }      

            return arrParamSet.GetCount();
        }

        private HncParameterSet GetKinsokuSet(int index)
        {
            // Returns null when the array is absent or the index is at or past its count. Callers
            // treat null as "do nothing".
            HncParameterArray arrParamSet = Set.GetItemArray((int)ItemId.IDC_KinsokuDatas);
            if (arrParamSet == null)
            {
                return null;
            }

            if (arrParamSet.GetCount() <= index)
            {
                return null;
            }

            return arrParamSet.GetItemSet(index);
        }

        private KisokuCustom GetKinsokuCustom(int index, int lang)
        {
            // Linear search of the session list. The first entry matching both target index and
            // language is returned, or null when none matches.
            foreach (KisokuCustom node in kinsokuCustomList)
            {
                if (node.FrameIndex == index && node.Lang == lang)
                {
                    return node;
                }
            }

            return null;
        }

        private void SetKinsokuCtrl(int index)
        {
            Edit kinsokuStartFrameEdt = this.Find<Edit>("IDC_KinsokuStartLine");
            if (kinsokuStartFrameEdt == null)
            {
                return;
            }

            Edit kinsokuEndFrameEdt = this.Find<Edit>("IDC_KinsokuEndLine");
            if (kinsokuEndFrameEdt == null)
            {
                return;
            }

            ISelectable kinsokuTypeRadio = this.Find<ISelectable>("IDC_KinsokuType");
            if (kinsokuTypeRadio == null)
            {
                return;
            }

            HncParameterSet kinsokuSet = GetKinsokuSet(index);
            if (kinsokuSet == null)
            {
                return;
            }

            // Loads the target's stored type into the radio first; the branches below choose the
            // edit box text from it.
            kinsokuTypeRadio.SelectedIndex = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuTypeData);

            if (kinsokuTypeRadio.SelectedIndex != (int)KinsokuType.Custom)
            {
                // Non-custom types take built-in strings for the stored language. Japanese picks
                // Standard or Advanced strings by the radio. A Japanese target with any other
                // radio value keeps the edit box text unchanged, and an unknown language falls
                // back to Korean.
                int lang = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuLangTypeData);
                switch (lang)
                {
                case (int)KinsokuLang.KOR:
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_KOR);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_KOR);
                    break;

                case (int)KinsokuLang.JPN:
                    if (kinsokuTypeRadio.SelectedIndex == (int)KinsokuType.Standard)
                    {
                        kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_JPN);
                        kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_JPN);
                    }
                    else if (kinsokuTypeRadio.SelectedIndex == (int)KinsokuType.Advanced)
                    {
                        kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_JPN_Strict);
                        kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_JPN_Strict);
                    }
                    break;

                case (int)KinsokuLang.CHS:
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_CHS);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_CHS);
                    break;

                case (int)KinsokuLang.CHT:
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_CHT);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_CHT);
                    break;

                default:
                    kinsokuStartFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuStartLineData_KOR);
                    kinsokuEndFrameEdt.Text = kinsokuSet.GetString((int)ItemId.IDC_KinsokuEndLineData_KOR);
                    break;
                }

                // 커스텀이 아닌 설정일때는 커스텀 언어 코드는 초기화
                int nCustomType = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuCustomLangTypeData);
                // Clears the custom language to -1 and the caption to none when it was already -1
                // or equals the current language. Example: custom language 1 with language 1 set
                // to Standard clears it, while custom language 0 with language 1 keeps the Korean
                // custom mark.
                if (nCustomType == -1 || nCustomType == lang)
                {
                    kinsokuSet.SetInt((int)ItemId.IDC_KinsokuCustomLangTypeData, 4, -1);
                    UpdateKinsokuCaption(-1);
                }
            }
            else
            {
                // In Custom mode the current language becomes the target's custom language. The
                // edit boxes show that pair's entry if one exists. Otherwise a new entry captures
                // whatever the edit boxes show at that moment, for example the standard strings
                // that were displayed.
                int nLand = kinsokuSet.GetInt((int)ItemId.IDC_KinsokuLangTypeData);

                kinsokuSet.SetInt((int)ItemId.IDC_KinsokuCustomLangTypeData, 4, nLand);

                KisokuCustom KisOKukCustom = GetKinsokuCustom(index, nLand);
                if (KisOKukCustom != null)
                {
                    kinsokuStartFrameEdt.Text = KisOKukCustom.Start;
                    kinsokuEndFrameEdt.Text = KisOKukCustom.End;
                }
                else
                {
                    KisokuCustom custom = new KisokuCustom(index, nLand, kinsokuStartFrameEdt.Text, kinsokuEndFrameEdt.Text);
                    kinsokuCustomList.Add(custom);
                }
                UpdateKinsokuCaption(nLand);
            }
        }

        private void UpdateKinsokuCtrl(int index)
        {
            // EnableKinsoku runs before SetKinsokuCtrl, so the enable states are worked out from
            // the custom language stored before SetKinsokuCtrl may clear or set it.
            EnableKinsoku();
            SetKinsokuCtrl(index);
        }

        private void UpdateKinsokuCaption(int lang)
        {
            Label kinsokuCustomLang = this.Find<Label>("IDC_KinsokuCustomLanguage");
            if (kinsokuCustomLang == null)
            {
                return;
            }

            // Maps a KinsokuLang value to its caption string; -1 and any other value show
            // IDS_NONE.
            switch (lang)
            {
            case (int)KinsokuLang.KOR:
                kinsokuCustomLang.Caption = Engine.StringManager.GetString("IDS_LANG_KOR", true);
                break;

            case (int)KinsokuLang.JPN:
                kinsokuCustomLang.Caption = Engine.StringManager.GetString("IDS_LANG_JPN", true);
                break;

            case (int)KinsokuLang.CHS:
                kinsokuCustomLang.Caption = Engine.StringManager.GetString("IDS_LANG_CHS", true);
                break;

            case (int)KinsokuLang.CHT:
                kinsokuCustomLang.Caption = Engine.StringManager.GetString("IDS_LANG_CHT", true);
                break;

            default:
                kinsokuCustomLang.Caption = Engine.StringManager.GetString("IDS_NONE", true);
                break;
            }
        }

        private void InitUserInfoControl()
        {
            // 개선사업 참여 Check 체크 
            Check agreeCollectingUsability = this.Find<Check>("IDC_AgreeCollectingUsabilityData");
            // Under TFOffice the agreement check box is hidden. Otherwise it is checked only when
            // all three logging options are on.
            if (agreeCollectingUsability != null)
            {
                if (Engine.Framework.IsOption("TFOffice"))
                {
                    agreeCollectingUsability.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
                else
                {
                    if (IsEnableCollectingUsabilityData())
                    {
                        agreeCollectingUsability.IsChecked = true;
                    }
                    else
                    {
                        agreeCollectingUsability.IsChecked = false;
                    }
                }
            }

            // 자세히 보기 버튼
            Button moreView = this.Find<Button>("IDC_MoreView");
            if (moreView != null)
            {
                if (Engine.Framework.IsOption("TFOffice"))
                {
                    moreView.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
                else
                {
                    // The MoreView button gets its handler only outside TFOffice. Under TFOffice
                    // it is hidden and has no handler.
                    moreView.Commanding += new EventHandler(moreView_Commanding);
                }
            }
        }

        // 개선사업 참여 설정 구함.
        private bool IsEnableCollectingUsabilityData()
        {
            // True only when Engine and its Framework exist and all three logging options are set.
            // One option off is enough to report false.
            if(Engine != null && Engine.Framework != null && 
                Engine.Framework.IsOption("EnableExceptionLog") &&
                Engine.Framework.IsOption("EnableLog") &&
                Engine.Framework.IsOption("EnableLogServer"))
            {
                return true;
            }

            return false;
        }

        // 개선사업 참여 설정 저장
        private void SetCollectingUsabilityData()
        {
            Check agreeCollectingUsability = this.Find<Check>("IDC_AgreeCollectingUsabilityData");
            // A checked box turns all three logging options on. An unchecked or indeterminate box
            // turns all three off.
            if (agreeCollectingUsability.IsChecked == true)
            {
                Engine.Framework.SetOption("EnableExceptionLog", 1);
                Engine.Framework.SetOption("EnableLog", 1);
                Engine.Framework.SetOption("EnableLogServer", 1);
            }
            else
            {
                Engine.Framework.SetOption("EnableExceptionLog", 0);
                Engine.Framework.SetOption("EnableLog", 0);
                Engine.Framework.SetOption("EnableLogServer", 0);
            }
        }
        #endregion Event Commanding

        #region 설정 파일에서 사용하는 ID들
        /// <summary>
        /// 설정 XML 파일에서 검색 혹은 지칭하기 위해 사용하는 사용자 정의 id들.
        /// </summary>
        public enum ItemId : int
        {
            /// <summary>
            /// The control and data ids run from 0 to 77 without gaps. Each control id equals, by
            /// name, the string id passed to Find, and its integer value keys the matching item in
            /// Set.
            /// </summary>
            None = -1,

            // 다이얼로그 메인 Tab
            IDC_ConfigTab = 0,

            // 편집 Tab
            IDC_UndoMaxNumber = 1,
            IDC_MenuViewRecentDocument = 2,
            IDC_CheckMenuViewRecentDocument = 3,
            IDC_TempFolderRecentDocument = 4,
            IDC_ViewAllDocuments = 5,
            IDC_KeepDrawShape = 6,
            IDC_AutoSetFontSizeTitle = 7,
            IDC_AutoSetFontSizeContent = 8,
            IDC_DisplayPasteOption = 9,
            IDC_AutoChangeHyperlink = 10,
            IDC_AutoChangeQuotes = 11,

            // 파일 Tab
            IDC_CheckAutoSaveTempFile = 12,
            IDC_AutoSaveTempFile = 13,      // 주기 지정
            IDC_CheckAutoSaveTempFileIdle = 14,
            IDC_AutoSaveTempFileIdle = 15,  // 저장 시간 지정
            IDC_MakeBackupFile = 16,
            IDC_MakeBackupSavePath = 17,
            IDC_MakeBackupBrowser = 18,
            IDC_MakeBackupDefault = 19,
            IDC_SetPasswordSave = 20,
            IDC_NotifySaveTempFolder = 21,
            IDC_CleanMasterSlide = 22,
            IDC_SaveFileFormat = 23,
            IDC_SaveFileFormatCombo = 24,
            IDC_PersonalTemplates = 25,
            IDC_PersonalTemplatesBrowser = 26,

            // 글꼴 Tab
            IDC_PreviewFontToolBox = 27,
            IDC_ViewRecentFont = 28,
            IDC_ViewRecentFontCount = 29,
            IDC_DisplayFontList = 30,
            IDC_SetFontList = 31,
            IDC_DefaultFontList = 32,
            IDC_FSLEnable = 33,
            IDC_DramezaFontDefault = 34,

            // 정보 Tab
            IDC_Name = 35,
            IDC_Department = 36,
            IDC_Manager = 37,
            IDC_Company = 38,

            // 금칙 편집기
            IDC_KinsokuType = 39,       // 금칙 종류 라디오
            IDC_KinsokuStartLine = 40,       // 행의 시작 부분 에디트
            IDC_KinsokuEndLine = 41,       // 행의 마지막 부분 에디트
            IDC_KinsokuTarget = 42,    // 금칙 종류 콤보

            // 기타 Tab
            IDC_UseRealTimePreview = 43,
            IDC_DisplayUnit = 44,
            IDC_PrintSkipEffect = 45,
            IDC_PrintIgnoreAlpha = 46,
            IDC_PDFDriverList = 47,
            IDC_MalwareBlocker = 48,
            IDC_ResetEnvironment = 49,  // 환경 초기화
            IDC_RemoveSearchHistory = 50,
            IDC_BallonTip = 51,
            IDC_ToastTip = 52,
            IDC_IsStartLauncher = 53,      // 시작 화면 사용.

            // 금칙 편집기
            #region 금칙 관련
            IDC_KinsokuTypeData = 54,       // 0: 표준, 1:고급(일본어 전용), 2:사용자 정의
            IDC_KinsokuTypeAdvancedData = 55,       // 0: 표준, 1:고급(일본어 전용)
            IDC_KinsokuLangTypeData = 56,       // 0: 한국어, 1:일본어, 2:중국어(간체), 3:중국어(정체)
            IDC_KinsokuCustomLangTypeData = 57,     // -1=사용안함 0: 한국어, 1:일본어, 2:중국어(간체), 3:중국어(정체)

            IDC_KinsokuStartLineData_KOR = 58,       // 한국어 금칙 시작 부분
            IDC_KinsokuEndLineData_KOR = 59,       // 한국어 금칙 마지막 부분
            IDC_KinsokuStartLineData_JPN = 60,       // 일본어 금칙 시작 부분
            IDC_KinsokuEndLineData_JPN = 61,       // 일본어 금칙 마지막 부분
            IDC_KinsokuStartLineData_JPN_Strict = 62,       // 일본어 금칙 시작 부분(엄격)
            IDC_KinsokuEndLineData_JPN_Strict = 63,       // 일본어 금칙 마지막 부분(엄격)
            IDC_KinsokuStartLineData_CHS = 64,       // 중국어(간체) 금칙 시작 부분
            IDC_KinsokuEndLineData_CHS = 65,       // 중국어(간체) 금칙 마지막 부분
            IDC_KinsokuStartLineData_CHT = 66,       // 중국어(정체) 금칙 시작 부분
            IDC_KinsokuEndLineData_CHT = 67,       // 중국어(정체) 금칙 마지막 부분
            IDC_KinsokuStartLineData_Custom = 68,       // 커스텀 금칙 시작 부분
            IDC_KinsokuEndLineData_Custom = 69,       // 커스텀 금칙 마지막 부분

            IDC_KinsokuTargetData = 70,          // 금칙 종류 이름
            /// <summary>
            /// Array of per-target parameter sets. The array index equals the target combo index
            /// and the FrameIndex of KisokuCustom entries.
            /// </summary>
            IDC_KinsokuDatas = 71,           // 금칙 종류 목록 데이터
            IDC_KinsokuData = 72,           // 금칙내 데이터
            #endregion

            // PDF 드라이버 정보 패키지.
            IDC_PDFDriverName = 73,     // 설정된 드라이버 이름.
            /// <summary>
            /// String array of driver names. Entry i is shown at combo index i + 1, behind the
            /// "None" item.
            /// </summary>
            IDC_PDFDriverInfoList = 74,     // 드라이버 이름 목록.

            IDC_IsCommunicating = 75,       // 실시간 미리보기 비활성 여부

            // 저장에 대한 내용.
            IDC_EmbeddedFontSaveEnable = 76,    // 글꼴 포함 활성 옵션
            IDC_EmbeddedFontSave = 77,  // 문서를 저장할 때 글꼴 포함
        }

        /// <summary>
        /// 금칙 언어.
        /// </summary>
        private enum KinsokuLang
        {
            /// <summary>
            /// -1 matches the "no custom language" value of IDC_KinsokuCustomLangTypeData. Values 0
            /// to 3 match the language combo's item order.
            /// </summary>
            None = -1,

            KOR,        // 한국어
            JPN,        // 일본어
            CHS,        // 간체
            CHT,        // 정체
        }

        /// <summary>
        /// 금칙 타입.
        /// </summary>
        private enum KinsokuType
        {
            /// <summary>
            /// The values are also the indexes of the kinsoku type radio buttons, which is why
            /// SelectedIndex is compared with and assigned from them directly.
            /// </summary>
            None = -1,
            /// <summary>
            /// 표준 금칙.
            /// </summary>
            Standard = 0,

            /// <summary>
            /// 고급 금칙(일본어 전용).
            /// </summary>
            Advanced = 1,

            /// <summary>
            /// 사용자 정의 금칙.
            /// </summary>
            Custom = 2,
        }

        /// <summary>
        /// 바인더에서 사용하는 사용자 정의 id들(현재는 Main Dlg 식별용 이다).
        /// </summary>
        public enum SetId : int
        {
            /// <summary>
            /// Key of the item that holds the tab to open, read in InitCtrl. It has the same
            /// numeric value as ItemId.IDC_ConfigTab.
            /// </summary>
            Main = 0,
        };
        #endregion 설정 파일에서 사용하는 ID들

        #region 사용자 금칙
        /// <summary>
        /// One custom kinsoku setting for a target index and language pair, holding the start and
        /// end strings as last typed or loaded during this dialog session.
        /// </summary>
        private class KisokuCustom
        {
            public int FrameIndex { get { return frameIndex; } set { frameIndex = value; } }
            public int Lang { get { return lang; } set { lang = value; } }
            public string Start { get { return start; } set { start = value; } }
            public string End { get { return end; } set { end = value; } }

            /// <summary>
            /// These defaults are overwritten by the only constructor, which sets all four fields
            /// from its arguments, null strings included.
            /// </summary>
            private int frameIndex = -1;
            private int lang = -1;
            private string start = string.Empty;
            private string end = string.Empty;

            public KisokuCustom(int frameIndex, int lang, string start, string end)
            {
                this.frameIndex = frameIndex;
                this.lang = lang;
                this.start = start;
                this.end = end;
            }                
        }
        #endregion 사용자 금칙
    }
}

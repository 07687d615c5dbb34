/*
 * Connects the environment-settings dialog to the spreadsheet engine and the frame window.
 * ConfigDlgActor attaches four dialog callbacks when it initializes and detaches the same four
 * when it is disposed. Those callbacks are answered through the command and actor managers or
 * through the engine proxy singleton. Its nested converter moves option values in both directions
 * between the flat dialog set, keyed by ConfigDlg.ItemId, and the engine set, which holds one
 * nested sub-set per option group. Recent-file options skip the engine set: they are read from and
 * written to FrameSite directly. The HIM keyboard and internet-folder actors declared first add no
 * members of their own.
 */
namespace Hcl.Actor.Tool
{
    using Hcl.Define;
    using Hcl.Dialog;
    using System.Text;
    using Hnc.Office.Dlg;
    using HncParameterSetModule;

    /// <summary>
    /// 인터넷 저장 폴더 환경 설정 대화상자 액터
    /// </summary>
    internal class ConfigInternetFolderDlgActor : HclDlgActor
    {
    }

    /// <summary>
    /// HIM 자판을 보여주는 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// HIM 자판 보기 옵션 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardViewOptionDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// HIM 자판 수정 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardMakerDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// HIM 자판 언어설정 대화상자의 액터.
    /// </summary>
    internal class HIMKeyboardLangOptionDlgActor : HclParamActor
    {
    }

    /// <summary>
    /// 자동 HIM에 대한 액터.
    /// </summary>
    internal class AutoHIMKeyboardActor : HclParamActor
    {
    }

    /// <summary>
    /// 환경 설정 대화상자 Actor
    /// </summary>
    internal class ConfigDlgActor : HclDlgActor
    {
        /// <summary>
        /// Base initialization runs first, and its result is returned unchanged; the four ConfigDlg
        /// events are subscribed whatever that result is. Dlg is converted with a direct cast on
        /// every access, so a dialog of any other type makes the cast throw InvalidCastException.
        /// Every handler added here has a matching removal in UnregisterEvent, and the two lists
        /// must be kept in step when a callback is added or removed.
        /// </summary>
        protected override bool OnInit(HclCommand command)
        {
            bool bResult = base.OnInit(command);

            ((Hcl.Dialog.ConfigDlg)Dlg).GetUserDefineList += GetUserDefineList;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRemoveSearch += ConfigDlgActor_ExecuteRemoveSearch;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRegRollback += ConfigDlgActor_ExecuteRegRollback;
            ((Hcl.Dialog.ConfigDlg)Dlg).GetPDFDriverNames += ConfigDlgActor_GetPDFDriverNames;


            return bResult;

        }

        // 초기화 함수를 해제합니다.
        bool disposed = false;
        /// <summary>
        /// The disposed flag makes the method run once; a second call returns at once. Handlers are
        /// detached only on the disposing path and before base.Dispose runs. The flag is set last,
        /// after the base class has finished.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            this.disposed = true;
        }
        /// <summary>
        /// Removes exactly the four method groups that OnInit adds, in the same order. The method
        /// is protected, so it can also be called outside Dispose. The cast to ConfigDlg has the
        /// same requirement as in OnInit.
        /// </summary>
        protected void UnregisterEvent()
        {
            ((Hcl.Dialog.ConfigDlg)Dlg).GetUserDefineList -= GetUserDefineList;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRemoveSearch -= ConfigDlgActor_ExecuteRemoveSearch;
            ((Hcl.Dialog.ConfigDlg)Dlg).ExecuteRegRollback -= ConfigDlgActor_ExecuteRegRollback;
            ((Hcl.Dialog.ConfigDlg)Dlg).GetPDFDriverNames -= ConfigDlgActor_GetPDFDriverNames;
        }

        /// <summary>
        /// 사용자 지정 리스트정보를 조회 한다.
        /// </summary>
        public void GetUserDefineList(string refString, HncParameterSetModule.HncParameterArray userDefinedArray)
        {
            // The command is looked up by the name GetToolOptionUserDefineListDlg. If no such
            // command is registered, the method returns without touching userDefinedArray.
            Hnc.Controls.Command command = HclDlgApp.CommandManager.GetCommand("GetToolOptionUserDefineListDlg");
            if (null == command)
                return;
            // A new actor is created for that command under this actor's Marker and cast with as.
            // The caller's refString and array are then passed straight to that actor's own
            // GetUserDefineList, so the dialog works on the same array object it supplied.
            GetToolOptionUserDefineListDlgActor actor = HclDlgApp.ActorManager.Create(command, Marker) as GetToolOptionUserDefineListDlgActor;
            actor.GetUserDefineList(command, refString, userDefinedArray);
        }
        /// <summary>
        /// Handler for the dialog's ExecuteRemoveSearch event. The sender and the routed event args
        /// are ignored; the named actor is run under the same Marker, and its Run result is
        /// discarded.
        /// </summary>
        private void ConfigDlgActor_ExecuteRemoveSearch(object sender, System.Windows.RoutedEventArgs e)
        {
            HclDlgApp.ActorManager.Run("RemoveSearchHistoryDlg", Marker);
        }

        /// <summary>
        /// Asks the engine proxy singleton to perform DoRegRollback and reports true
        /// unconditionally, so no outcome of the engine call reaches the dialog through the return
        /// value.
        /// </summary>
        private bool ConfigDlgActor_ExecuteRegRollback()
        {
            HclAppModule.HclEngineProxy.GetInstance().DoRegRollback();
            return true;
        }

        /// <summary>
        /// Returns the engine proxy's array as received; this method adds no copying, filtering or
        /// sorting before the dialog gets the driver names.
        /// </summary>
        private string[] ConfigDlgActor_GetPDFDriverNames()
        {
            return HclAppModule.HclEngineProxy.GetInstance().GetPDFDriverNames();
        }

        /// <summary>
        /// ParameterSetConvert
        /// </summary>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // The converter is built with 0 as the dialog set id and the actor's SetId as the
            // engine set id. These are the ids given to the new sets that ToDlgSet and ToEngineSet
            // create.
            return new ConfigDlgParameterSetConvert(0, SetId);
        }

        /// <summary>
        /// 환경설정 대화상자 ParamSetConverter
        /// </summary>
        private class ConfigDlgParameterSetConvert : IParameterSetConverter
        {
            /// <summary>
            /// Id given to the new dialog-side set that ToDlgSet creates.
            /// </summary>
            int dlgSetId;
            /// <summary>
            /// Id given to the new engine-side set that ToEngineSet creates.
            /// </summary>
            int engineSetId;

            public ConfigDlgParameterSetConvert(int dlgSetId, int engineSetId)
            {
                this.dlgSetId = dlgSetId;
                this.engineSetId = engineSetId;
            }
            #region IParameterSetConverter 멤버

            /// <summary>
            /// Builds a new flat dialog set from engineSet one option group at a time. Each group
            /// is fetched with GetItemSet, and its values are copied into retSet under
            /// ConfigDlg.ItemId keys. The group handle is then disposed before the next group is
            /// read. The per-group IsChage items are never written here, so ToEngineSet takes those
            /// values only from what the dialog itself stored.
            /// </summary>
            public HncParameterSet ToDlgSet(HncParameterSet engineSet)
            {
                HncParameterSet retSet = new HncParameterSet(this.dlgSetId);


                // Display, 표시 설정 Tab
                HncParameterSet displaySet = engineSet.GetItemSet(SetID.HCLITID_OD_DISPLAY);
                // Sheet count and font size are read with GetInt but stored with SetUInt;
                // ToEngineSet does the same in the other direction. The remaining display items
                // are read with GetUInt.
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_SheetCount, 8, displaySet.GetInt(SetID.HCLITID_OG_SHEET_COUNT));
                retSet.SetString((int)ConfigDlg.ItemId.ID_FontType, displaySet.GetString(SetID.HCLITID_OG_FONT_TYPE));
                retSet.SetUInt((int)ConfigDlg.ItemId.ID_FontSize, 8, displaySet.GetInt(SetID.HCLITID_OG_FONT_SIZE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsShowEditBar, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_EDIT_BAR));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsShowStatusBar, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_STATUS_BAR));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsShowCellRow, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_SHOW_CELL_ROW));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsShowCellCol, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_SHOW_CELL_COL));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsCirCularRow, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_CIRCULAR_REF));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsShowFunctionTooltip, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_SHOW_FUNCTION_TOOLTIP));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_Memo, 8, displaySet.GetUInt(SetID.HCLITID_OD_IS_MEMO));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsHeading, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_HEADING));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsZero, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_ZERO));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsPageBreak, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_PAGE_BREAK));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsGridLine, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_GRID_LINE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsFormula, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_FORMULA));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsSheetDirectionChange, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_SHEET_DIRECTION_RTOL));
                retSet.SetUInt((int)ConfigDlg.ItemId.ID_GridLineColor, 9, displaySet.GetUInt(SetID.HCLITID_OD_LINE_COLOR));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsHorzScroll, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_HORZ_SCROLL));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsVertScroll, 6, displaySet.GetUInt(SetID.HCLITID_OD_IS_VERT_SCROLL));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsSheetTab, 8, displaySet.GetUInt(SetID.HCLITID_OD_IS_SHEET_TAB));

                // From here on nothing reads displaySet again; each later group follows the same
                // fetch, copy and dispose sequence.
                displaySet.Dispose();

                HncParameterSet editSet = engineSet.GetItemSet(SetID.HCLITID_OD_EDIT);
                // The four recent-file items come from FrameSite properties, not from editSet.
                // Booleans become 1 or 0, so IsShowRecentFileList true is stored as 1, while
                // MaxRecentFileCount is passed through as a number. ToEngineSet assigns all four
                // straight back to FrameSite.
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsRecentFiles, 6, HclDlgApp.ControlEngine.FrameSite.IsShowRecentFileList ? 1 : 0);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_RecentFileListCount, 8, HclDlgApp.ControlEngine.FrameSite.MaxRecentFileCount);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsRecentTempFiles, 6, HclDlgApp.ControlEngine.FrameSite.UseTempFileRecentFileList ? 1 : 0);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_ViewAllDocuments, 8, HclDlgApp.ControlEngine.FrameSite.UseOtherAppRecentFileList ? 1 : 0);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsInCellEditing, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_IN_CELL_EDITING));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsAutoPercent, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_AUTO_PERCENT));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsMoveRange, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_MOVE_RANGE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsMoveRangeWarn, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_MOVE_RANGE_WARN));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsEnterMoves, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_ENTER_MOVES));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_EnterMovesDirection, 8, editSet.GetUInt(SetID.HCLITID_OE_IS_ENTER_MOVES_DIR));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsAutoComplete, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_AUTO_COMPLETE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsEditMergeCellEnter, 6, editSet.GetUInt(SetID.HCLITID_OE_IS_EDIT_MERGECELL_ENTER));

                editSet.Dispose();

                // File
                HncParameterSet fileSet = engineSet.GetItemSet(SetID.HCLITID_OD_FILE);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsMakeBackupFile, 6, fileSet.GetUInt(SetID.HCLITID_OF_AUTO_SAVE_MAKE_BACKUP_FILE));
                // The backup path is read from file-group key 16394, given as a literal rather
                // than a SetID name; ToEngineSet writes the path back under that same literal key.
                retSet.SetString((int)ConfigDlg.ItemId.IDC_BackupFileSavePath, fileSet.GetString(16394));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsTempFilesMsg, 6, fileSet.GetUInt(SetID.HCLITID_OG_IS_TEMP_FILES_MSG));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsDefaultExcelSave, 6, fileSet.GetUInt(SetID.HCLITID_OF_IS_DEFAULT_EXCEL_SAVE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_DefaultExcelSaveType, 8, fileSet.GetUInt(SetID.HCLITID_OF_DEFAULT_EXCEL_SAVE_TYPE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsAutoSave, 6, fileSet.GetUInt(SetID.HCLITID_OF_AUTO_SAVE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_AutoSaveInterval, 8, fileSet.GetUInt(SetID.HCLITID_OF_AUTO_SAVE_INTERVAL));

                fileSet.Dispose();

                // Font options are fetched with the sub-set id HCLSETID_OPTIONS_FONT, the same id
                // ToEngineSet uses when it builds the font group.
                HncParameterSet fontSet = engineSet.GetItemSet(SetID.HCLSETID_OPTIONS_FONT);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsFontPreView, 6, fontSet.GetUInt(SetID.HCLITID_OFT_FONT_PREVIEW));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsRecentFontView, 6, fontSet.GetUInt(SetID.HCLITID_OFT_RECENT_FONT_LIST_VIEW));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_RecentFontViewCount, 8, fontSet.GetUInt(SetID.HCLITID_OFT_RECENT_FONT_LIST));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_FontCategoryView, 6, fontSet.GetUInt(SetID.HCLITID_OFT_FONT_CATEGORYVIEW));
                fontSet.Dispose();

                HncParameterSet calcSet = engineSet.GetItemSet(SetID.HCLITID_OD_CALC);
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_AutoRecalc, 8, calcSet.GetUInt(SetID.HCLITID_OC_AUTO_RECALC));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsIterCalc, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_ITER_CALC));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_MaxIterCount, 8, calcSet.GetUInt(SetID.HCLITID_OC_MAX_ITER_COUNT));
                // Unlike the other calc items, the maximum change value is read with GetDouble and
                // stored with SetDouble under type code 11. ToEngineSet uses the same pair and
                // code for the reverse copy.
                retSet.SetDouble((int)ConfigDlg.ItemId.IDC_MaxChangeCount, 11, calcSet.GetDouble(SetID.HCLITID_OC_MAX_CHANGE_VALUE));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsRecalcNow, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_RECALC_NOW));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsRecalcAll, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_RECALC_ALL));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsUseAutoFill, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_USEAUTOFILL));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsUseDate1904, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_USEDATE1904));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsUseAutoExpandFormula, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_USEAUTOEXPANDFORMULA));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsExpandFormulaToRight, 6, calcSet.GetUInt(SetID.HCLITID_OC_IS_EXPANDFORMULA_TORIGHT));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_ChkAutoUpdateExternRef, 6, calcSet.GetUInt(SetID.HCLITID_OC_CHK_AUTOUPDATE_EXTERN_REF));

                calcSet.Dispose();

                // Custom
                HncParameterSet customSet = engineSet.GetItemSet(SetID.HCLITID_OD_CUSTOM);
                // The custom list is handed over as an item array. Item 62 is not filled here;
                // ToEngineSet reads it and writes engine key 16387.
                retSet.SetItemArray((int)ConfigDlg.ItemId.ID_CustomItems, customSet.GetItemArray(SetID.HCLITID_OC_CUSTOM_ITEMS));
                // The fixed item count and the reference string travel only toward the dialog.
                // ToEngineSet sends back the custom item array and a change flag, but neither of
                // these two values.
                retSet.SetInt((int)ConfigDlg.ItemId.ID_FixedItemCount, 5, customSet.GetInt(SetID.HCLITID_OC_FIXED_ITEM_COUNT));

                retSet.SetString((int)ConfigDlg.ItemId.ID_RefString, customSet.GetString(SetID.HCLITID_OC_REF_STRING));

                customSet.Dispose();

                // Etc
                HncParameterSet etcSet = engineSet.GetItemSet(SetID.HCLSETID_OPTIONS_ETC);
                // Live preview and overlay selection are stored here with type code 2, while
                // ToEngineSet writes the same two items with type code 6.
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsLivePrivew, 2, etcSet.GetUInt(SetID.HCLITID_OD_IS_USE_ACTION_PREVIEW));
                retSet.SetUInt((int)ConfigDlg.ItemId.IDC_IsMalwareBlock, 6, etcSet.GetUInt(SetID.HCLITID_OG_ENABLE_MALWARE_BLOCKER));

                // Only the selected driver name is copied here; the list of choices reaches the
                // dialog separately through the GetPDFDriverNames handler.
                retSet.SetString((int)ConfigDlg.ItemId.IDC_PDFDriver, etcSet.GetString(SetID.HCLITID_OG_PDF_DRIVER_NAME));

                // The start folder is read from the literal etc-group key 16387, and ToEngineSet
                // writes it back under the same key.
                retSet.SetString((int)ConfigDlg.ItemId.IDC_StartFileFolder, etcSet.GetString(16387));
                retSet.SetString((int)ConfigDlg.ItemId.IDC_UserName, etcSet.GetString(SetID.HCLITID_OG_USER_NAME));
                retSet.SetUInt((int)ConfigDlg.ItemId.ID_isOverlaySelection, 2, etcSet.GetUInt(SetID.HCLITID_OETC_OVERLAY_SELECTION));
                etcSet.Dispose();

                return retSet;
            }

            /// <summary>
            /// Builds the engine set from the flat dialog set by creating one new sub-set per
            /// option group: display, edit, file, font, calc, custom and etc. Each group is filled,
            /// attached to engineSet under its own GetSetID, and then its local handle is disposed.
            /// Every group except etc also receives a change item taken from an IsChage dialog
            /// item. The recent-file options never enter the engine set; they are assigned to
            /// FrameSite during the conversion itself.
            /// </summary>
            public HncParameterSet ToEngineSet(HncParameterSet dlgSet)
            {
                HncParameterSet engineSet = new HncParameterSet(this.engineSetId);

                /// Display 표시 설정.
                /// 
                HncParameterSet displaySet = new HncParameterSet(SetID.HCLSETID_OPTIONS_DISPLAY);
                displaySet.SetUInt(SetID.HCLITID_OG_SHEET_COUNT, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_SheetCount));
                displaySet.SetString(SetID.HCLITID_OG_FONT_TYPE, dlgSet.GetString((int)ConfigDlg.ItemId.ID_FontType));
                displaySet.SetUInt(SetID.HCLITID_OG_FONT_SIZE, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.ID_FontSize));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_EDIT_BAR, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsShowEditBar));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_STATUS_BAR, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsShowStatusBar));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_SHOW_CELL_ROW, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsShowCellRow));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_SHOW_CELL_COL, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsShowCellCol));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_CIRCULAR_REF, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsCirCularRow));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_SHOW_FUNCTION_TOOLTIP, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsShowFunctionTooltip));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_MEMO, 8, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_Memo));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_HEADING, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsHeading));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_ZERO, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsZero));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_PAGE_BREAK, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsPageBreak));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_GRID_LINE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsGridLine));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_FORMULA, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsFormula));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_SHEET_DIRECTION_RTOL, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsSheetDirectionChange));
                displaySet.SetUInt(SetID.HCLITID_OD_LINE_COLOR, 9, dlgSet.GetUInt((int)ConfigDlg.ItemId.ID_GridLineColor));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_HORZ_SCROLL, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsHorzScroll));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_VERT_SCROLL, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsVertScroll));
                displaySet.SetUInt(SetID.HCLITID_OD_IS_SHEET_TAB, 8, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsSheetTab));
                // The display change flag is the last item added before the group is attached;
                // ToDlgSet has no counterpart for it.
                displaySet.SetUInt(SetID.HCLITID_OD_IS_CHANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsChageDisplay));

                // The group is attached before its local reference is disposed; swapping these two
                // lines would hand SetItemSet an already disposed set.
                engineSet.SetItemSet(displaySet.GetSetID(), displaySet);
                displaySet.Dispose();

                HncParameterSet editSet = new HncParameterSet(SetID.HCLSETID_OPTIONS_EDIT);
                // These four assignments change FrameSite immediately, during conversion, not when
                // the engine applies the returned set. Any nonzero dialog value counts as true, so
                // 2 turns the list on just as 1 does, and 0 turns it off. MaxRecentFileCount is
                // the unsigned item cast to int.
                HclDlgApp.ControlEngine.FrameSite.IsShowRecentFileList = (dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsRecentFiles) != 0) ? true : false;
                HclDlgApp.ControlEngine.FrameSite.MaxRecentFileCount = (int)dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_RecentFileListCount);
                HclDlgApp.ControlEngine.FrameSite.UseTempFileRecentFileList = (dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsRecentTempFiles) != 0) ? true : false;
                HclDlgApp.ControlEngine.FrameSite.UseOtherAppRecentFileList = (dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_ViewAllDocuments) != 0) ? true : false;

                editSet.SetUInt(SetID.HCLITID_OE_IS_IN_CELL_EDITING, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsInCellEditing));
                editSet.SetUInt(SetID.HCLITID_OE_IS_AUTO_PERCENT, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsAutoPercent));
                editSet.SetUInt(SetID.HCLITID_OE_IS_MOVE_RANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsMoveRange));
                editSet.SetUInt(SetID.HCLITID_OE_IS_MOVE_RANGE_WARN, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsMoveRangeWarn));
                editSet.SetUInt(SetID.HCLITID_OE_IS_ENTER_MOVES, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsEnterMoves));
                editSet.SetUInt(SetID.HCLITID_OE_IS_ENTER_MOVES_DIR, 8, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_EnterMovesDirection));
                editSet.SetUInt(SetID.HCLITID_OE_IS_AUTO_COMPLETE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsAutoComplete));
                editSet.SetUInt(SetID.HCLITID_OE_IS_EDIT_MERGECELL_ENTER, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsEditMergeCellEnter));
                // Edit change flag, filled only from the dialog side; editSet is then attached and
                // disposed exactly like the display group.
                editSet.SetUInt(SetID.HCLITID_OE_IS_CHANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsChageEdit));

                engineSet.SetItemSet(editSet.GetSetID(), editSet);
                editSet.Dispose();

                /// File
                /// 
                HncParameterSet fileSet = new HncParameterSet(SetID.HCLSETID_OPTIONS_FILE);
                // The file group reads its flags with GetInt and stores them with SetUInt, except
                // the change flag at the end, which uses GetUInt.
                fileSet.SetUInt(SetID.HCLITID_OF_AUTO_SAVE_MAKE_BACKUP_FILE, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsMakeBackupFile));
                fileSet.SetString(16394, dlgSet.GetString((int)ConfigDlg.ItemId.IDC_BackupFileSavePath));
                fileSet.SetUInt(SetID.HCLITID_OG_IS_TEMP_FILES_MSG, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsTempFilesMsg));
                fileSet.SetUInt(SetID.HCLITID_OF_IS_DEFAULT_EXCEL_SAVE, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsDefaultExcelSave));
                fileSet.SetUInt(SetID.HCLITID_OF_DEFAULT_EXCEL_SAVE_TYPE, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_DefaultExcelSaveType));
                fileSet.SetUInt(SetID.HCLITID_OF_AUTO_SAVE, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsAutoSave));
                fileSet.SetUInt(SetID.HCLITID_OF_AUTO_SAVE_INTERVAL, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_AutoSaveInterval));
                fileSet.SetUInt(SetID.HCLITID_OF_IS_CHANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsChageFile));

                engineSet.SetItemSet(fileSet.GetSetID(), fileSet);
                fileSet.Dispose();

                HncParameterSet fontSet = new HncParameterSet(SetID.HCLSETID_OPTIONS_FONT);
                fontSet.SetUInt(SetID.HCLITID_OFT_FONT_PREVIEW, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsFontPreView));
                fontSet.SetUInt(SetID.HCLITID_OFT_RECENT_FONT_LIST_VIEW, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsRecentFontView));
                fontSet.SetUInt(SetID.HCLITID_OFT_RECENT_FONT_LIST, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_RecentFontViewCount));
                fontSet.SetUInt(SetID.HCLITID_OFT_FONT_CATEGORYVIEW, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_FontCategoryView));
                fontSet.SetUInt(SetID.HCLITID_OFT_IS_CHANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsChageFont));

                engineSet.SetItemSet(fontSet.GetSetID(), fontSet);
                fontSet.Dispose();

                HncParameterSet calcSet = new HncParameterSet(SetID.HCLSETID_OPTIONS_CALC);
                calcSet.SetUInt(SetID.HCLITID_OC_AUTO_RECALC, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_AutoRecalc));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_ITER_CALC, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsIterCalc));
                calcSet.SetUInt(SetID.HCLITID_OC_MAX_ITER_COUNT, 8, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_MaxIterCount));
                // The double value keeps type code 11, matching the copy in ToDlgSet.
                calcSet.SetDouble(SetID.HCLITID_OC_MAX_CHANGE_VALUE, 11, dlgSet.GetDouble((int)ConfigDlg.ItemId.IDC_MaxChangeCount));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_RECALC_NOW, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsRecalcNow));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_RECALC_ALL, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsRecalcAll));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_USEAUTOFILL, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsUseAutoFill));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_USEDATE1904, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsUseDate1904));
                // Item 69 sits among the calc items and maps to engine key 16395. Like item 57, it
                // has no counterpart in ToDlgSet.
                calcSet.SetUInt(SetID.HCLITID_OC_CHANGE_USEDATE1904, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsUseDate1904Changed));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_USEAUTOEXPANDFORMULA, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsUseAutoExpandFormula));
                calcSet.SetUInt(SetID.HCLITID_OC_IS_EXPANDFORMULA_TORIGHT, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_IsExpandFormulaToRight));
                calcSet.SetUInt(SetID.HCLITID_OC_CHK_AUTOUPDATE_EXTERN_REF, 6, dlgSet.GetInt((int)ConfigDlg.ItemId.IDC_ChkAutoUpdateExternRef));
                calcSet.SetUInt(SetID.HCLITID_OC_CHANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsChageCalc));

                engineSet.SetItemSet(calcSet.GetSetID(), calcSet);
                calcSet.Dispose();

                /// Custom
                /// 
                HncParameterSet customSet = new HncParameterSet(SetID.HCLSETID_OPTIONS_CUSTOM);
                // The item array taken from the dialog set is handed to customSet as returned by
                // GetItemArray; only this array and the change flag make up the custom group.
                customSet.SetItemArray(SetID.HCLITID_OC_CUSTOM_ITEMS, dlgSet.GetItemArray((int)ConfigDlg.ItemId.ID_CustomItems));
                customSet.SetUInt(SetID.HCLITID_OC_IS_CHANGE, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsChageCustom));

                engineSet.SetItemSet(customSet.GetSetID(), customSet);
                customSet.Dispose();

                /// Etc
                /// 
                HncParameterSet etcSet = new HncParameterSet(SetID.HCLSETID_OPTIONS_ETC);
                // Both items here use type code 6, although ToDlgSet stored them with type code 2.
                etcSet.SetUInt(SetID.HCLITID_OD_IS_USE_ACTION_PREVIEW, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsLivePrivew));
                etcSet.SetUInt(SetID.HCLITID_OG_ENABLE_MALWARE_BLOCKER, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.IDC_IsMalwareBlock));

                etcSet.SetString(SetID.HCLITID_OG_PDF_DRIVER_NAME, dlgSet.GetString((int)ConfigDlg.ItemId.IDC_PDFDriver));

                // The start folder returns under the same literal key 16387 that ToDlgSet read it
                // from; the etc group carries no change flag.
                etcSet.SetString(16387, dlgSet.GetString((int)ConfigDlg.ItemId.IDC_StartFileFolder));
                etcSet.SetString(SetID.HCLITID_OG_USER_NAME, dlgSet.GetString((int)ConfigDlg.ItemId.IDC_UserName));
                etcSet.SetUInt(SetID.HCLITID_OETC_OVERLAY_SELECTION, 6, dlgSet.GetUInt((int)ConfigDlg.ItemId.ID_isOverlaySelection));

                engineSet.SetItemSet(etcSet.GetSetID(), etcSet);
                etcSet.Dispose();

                return engineSet;
            }

            #endregion
        }
    }
}

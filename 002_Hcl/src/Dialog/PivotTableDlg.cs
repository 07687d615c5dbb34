///////////////////////////////////////////////////////////////////////////////
//
// <삽입.표> PivotTable의 생성위치, 원본 데이터 선택과 이동할 위치 지정
//

using System;
using Hcl.Actor;
using Hcl.Widgets;

using Hnc.Controls;
using Hnc.Office.Dlg;
using Hnc.Office.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;   //HncParameterSet 사용
using HclParameterSetModule;
using HclAppModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// <para><삽입.표> PivotTable의 생성위치, 원본 데이터 선택과 이동할 위치 지정을 위한 클래스이다.</para>
    /// <para><Insert.Table> Class to select PivotTable creation location, original data and clas that define specified location.</para>
    /// </summary>
    internal class PivotTableDlg : HclRangePickableDlg
    {
        #region Private Member Variables
        // Pick range panel
        private PickRangePanel      srcRange;
        /// <summary>
        /// Name for the new sheet, used when the destination combo is at index 0.
        /// </summary>
        private ITextEditable       newSheetName;
        /// <summary>
        /// Range picker for a destination on an existing sheet, used when the destination combo is
        /// at any other index.
        /// </summary>
        private PickRangePanel      oldSheetLocation;
        /// <summary>
        /// Source combo: index 0 takes data from a range in the workbook, and any other index uses
        /// an external source.
        /// </summary>
        private ISelectEditable     dataLocation;
        /// <summary>
        /// Opens the external data source steps through SelectImportData.
        /// </summary>
        private ICheckable          importData;
        /// <summary>
        /// Destination combo: index 0 creates a new sheet; otherwise the pivot goes to
        /// oldSheetLocation.
        /// </summary>
        private ISelectEditable     tableLocation;

        /// <summary>
        /// Read from ID_CreatePivot in OnInitDialog. When false, the source controls follow the
        /// stored source type and the IDC_Option checkbox is disabled.
        /// </summary>
        private bool                createPivot = false;

        /// <summary>
        /// Source range text as loaded when the dialog opened; IsChangedSelectRange compares
        /// against it.
        /// </summary>
        private string              oldSrcRange = null;

        /// <summary>
        /// Guards Dispose so that a second call returns at once.
        /// </summary>
        private bool                disposed = false;
        #endregion

        #region Constructors & Destructor Sector
        public PivotTableDlg(Engine engine)
            : base(engine , "hcell_pivot_table_dlg.xml")
        {
        }
        #endregion

        #region Public Methods
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Handlers are removed before the fields are nulled, because UnregisterEvent reads
                // those fields and skips any that are already null.
                UnregisterEvent();

                oldSrcRange = null;

                srcRange = null;
                newSheetName = null;
                oldSheetLocation = null;
                dataLocation = null;
                importData = null;
                tableLocation = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            if (this.dataLocation != null)
            {
                dataLocation.Commanding -= SelectLocation;
            }

            if (this.importData != null)
            {
                importData.Commanding -= SelectImportData;
            }

            if (this.tableLocation != null)
            {
                tableLocation.Commanding -= SelectDestLocation;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Called after OnInitDialog has been called.<BR/>
        /// OnInitDialog64 호출이 끝난 후에 호출 된다.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            dataLocation = this.Find("IDC_DataLocation", true) as ISelectEditable;
            if (dataLocation != null)
            {
                // Each control is bound to the Set item with the same id. OnOK later reads the
                // source and destination choices back from Set rather than from the controls.
                Binder.BindSelect(dataLocation, Set, (uint)ItemId.IDC_DataLocation);
                dataLocation.Commanding += SelectLocation;
            }

            importData = this.Find("IDC_ImportData", true) as ICheckable;
            if (importData != null)
            {
                importData.Commanding += SelectImportData;
            }

            srcRange = this.Find("IDC_Range", true) as PickRangePanel;
            srcRange.PanelDialog = this;
            if (srcRange != null)
            {               
                srcRange.SetOption(this, PickRangePanel.RefType.Ref);                
                Binder.BindEdit(srcRange, Set, (uint)ItemId.IDC_Range);

                // Taken after binding, so it holds the range value loaded from Set.
                oldSrcRange = srcRange.Text;
            }

            tableLocation = this.Find("IDC_TableLocation", true) as ISelectEditable;
            if (tableLocation != null)
            {
                Binder.BindSelect(tableLocation, Set, (uint)ItemId.IDC_TableLocation);
                tableLocation.Commanding += SelectDestLocation;
            }

            newSheetName = this.Find("IDC_Name", true) as ITextEditable;
            if (newSheetName != null)
            {
                Binder.BindEdit(newSheetName, Set, (uint)ItemId.IDC_Name);
            }

            oldSheetLocation = this.Find("IDC_OldSheetLocation", true) as PickRangePanel;
            oldSheetLocation.PanelDialog = this;
            if (oldSheetLocation != null)
            {
                oldSheetLocation.SetOption(this, PickRangePanel.RefType.Ref);
                Binder.BindEdit(oldSheetLocation, Set, (uint)ItemId.IDC_OldSheetLocation);
            }

            ICheckable pivotImportLocation = this.Find("IDC_Option", true) as ICheckable;
            if (pivotImportLocation != null)
            {
                Binder.BindCheck(pivotImportLocation, Set, (uint)ItemId.IDC_Option);
            }

            // A nonzero ID_CreatePivot means a new pivot is being created.
            createPivot = Set.GetUInt((uint)ItemId.ID_CreatePivot) != 0;
            int nDatasourceType = Set.GetInt((uint)ItemId.IDC_DataLocation);
            // For an existing pivot the source kind cannot be switched. Type 0 leaves only the
            // location combo enabled, and any other type leaves only the external data control
            // enabled.
            if (!createPivot)
            {
                if(nDatasourceType == 0)
                {
                    this.Find("IDC_ExternalData", true).IsEnabled = false;
                    this.Find("IDC_DataLocation", true).IsEnabled = true;
                }
                else
                {
                    this.Find("IDC_ExternalData", true).IsEnabled = true;
                    this.Find("IDC_DataLocation", true).IsEnabled = false;
                }

                // Any nonzero type is shown as combo index 1; for example, a stored type 2 still
                // selects 1.
                dataLocation.SelectedIndex = nDatasourceType == 0 ? 0 : 1;
            }

            // These calls apply the enabled states for the starting selections before any
            // Commanding event has fired.
            UpdateLocation();
            UpdateDestLocation();

            CheckDefaultField();
        }

        /// <summary>
        /// ret = this.DoModal();  의 OK 버튼을 누리면 이 함수의 결과를 리턴하므로 결과처리를 여기에서 하면 된다.<BR/>
        /// 기본적으로 Set(HncParameterSet)을 이용하기 때문에 각 키워드별로 Set안의 Value를 설정하면 결과 처리 된 값을 얻을수 있다.<BR/>
        /// this.DoModal() 의 OK버튼을 누르면 이 함수가 수행된다.
        /// </summary>
        protected override void OnOK()
        {
            // These values come from Set, where the bound combos keep their selections.
            int nPlaceData = Set.GetInt((uint)ItemId.IDC_DataLocation);
            int nExternalType = Set.GetInt((uint)ItemId.ID_ExternType);
            int nPlaceDest = Set.GetInt((uint)ItemId.IDC_TableLocation);

            // 현재화면에서 데이터 가져오는 경우
            if (nPlaceData == 0)
            {
                // When the range differs from the one loaded at open, the new text is stored and
                // ID_SrcRangeChanged is marked.
                if (IsChangedSelectRange())
                {
                    Set.SetString((uint)ItemId.IDC_Range, this.srcRange.Text);
                    Set.SetInt((uint)ItemId.ID_SrcRangeChanged, 5, 1);
                }

                // Each failed check shows its own warning and returns without calling base.OnOK,
                // so the dialog stays open for correction.
                if (CheckValidRange() == false)
                {
                    return;
                }
            }

            // 새워크시트 위치인 경우
            if (nPlaceDest == 0)
            {
                // New-sheet destination: the name must pass the rules in CheckSheetName.
                if (IsValidSheetName() == false)
                {
                    return;
                }
            }
            else // 현재 워크시트 범위
            {
                // Existing-sheet destination: the location text must be a valid range; otherwise
                // IDS_InvalidDestRef is shown.
                if ( DocProxy.IsValidRanges(this.oldSheetLocation.Text, true, true, true, true) == false )
                {
                    base.Engine.Framework.WarningMessageUsingKey("IDS_InvalidDestRef", "", 0, null, 0, "");
                    return;
                }
            }       
         
            // The source is checked once more. A workbook range must be valid, and an external
            // source is rejected while ID_ExternType is still -1.
            if ((nPlaceData == 0 && DocProxy.IsValidRanges(this.srcRange.Text, true, true, true, true) == false )
                || ( nPlaceData == 1 && nExternalType == -1 ))
            {
                base.Engine.Framework.WarningMessageUsingKey("IDS_InvalidRef", "", 0, null, 0, "");
                return;
            }

            // 옵션 선택 결과 반영.
            ICheckable pivotImportLocation = this.Find("IDC_Option", true) as ICheckable;
            if (pivotImportLocation != null)
            {
                // Item 5 is IDC_Option, the checkbox's own item; ID_CreatePivot's value, 9, is the
                // UInt32 type code here, not an item id.
                Set.SetUInt(5, (uint)ItemId.ID_CreatePivot, (pivotImportLocation.IsChecked ?? false) ? 1u : 0u);

            }

            // Both destination texts are written, whichever destination is chosen.
            Set.SetString((uint)ItemId.IDC_OldSheetLocation, oldSheetLocation.Text);
            Set.SetString((uint)ItemId.IDC_Name, newSheetName.Text);

            base.OnOK();
        }

        protected override void OnInitFocus()
        {
            base.OnInitFocus();

            // Focus goes to the source range edit so a range can be typed or picked first.
            if (this.srcRange != null && this.srcRange.GetPickRangeEdit() != null)
                this.srcRange.GetPickRangeEdit().Focus();
        }

        protected override void OnCancel()
        {
            base.OnCancel();
        }

        /// <summary>
        /// '데이타 원본' 위치 콤보 클릭 시 행동.
        /// </summary>
        private void SelectLocation(object sender, EventArgs e)
        {
            UpdateLocation();            
        }

        /// <summary>
        /// '표 이동 위치' 콤보 클릭 시 행동.
        /// </summary>
        private void SelectDestLocation(object sender, EventArgs e)
        {
            UpdateDestLocation();
        }

        private void SelectImportData(object sender, EventArgs e)
        {
            if(this.Set == null)
            {
                return;
            }

            bool bRet = false;

            // The data source dialog works on this dialog's Set, so its choices, such as
            // ID_ExternType, are read from Set afterwards.
            PivotDataSourceDlg dlgObj = new PivotDataSourceDlg(Engine, Marker, Set);
            if (dlgObj.ShowDialog() ?? false)
            {
                int nExternalType = Set.GetInt((uint)ItemId.ID_ExternType);

                // Only ODBC and OLE DB lead to a connection step. Any other type leaves bRet false
                // and the enabled states untouched.
                switch(nExternalType)
                {
                    case (int)CHclPivotMgrProxy.PivotXlPivotCacheType.xlODBC:
                        bRet = ConnectODBC();
                        break;
                    case (int)CHclPivotMgrProxy.PivotXlPivotCacheType.xlOLEDB:
                        bRet = ConnectOLEDB();
                        break;
                }

                if (bRet == true)
                {
                    UpdateLocation();
                }
            }

            // The child's reference to the shared Set is cleared before the child is disposed.
            dlgObj.Set = null;
            dlgObj.Dispose();
            dlgObj = null;
        }

        private void UpdateLocation()
        {
            ISelectEditable dataLocation = this.Find("IDC_DataLocation", true) as ISelectEditable;
            if (dataLocation == null)
            {
                return;
            }

            // Index 0 (workbook range) enables the range picker and disables import; any other
            // index does the reverse.
            if (dataLocation.SelectedIndex == 0)
            {
                this.srcRange.IsEnabled = true;
                this.Find("IDC_ImportData", true).IsEnabled = false;
            }
            else
            {
                this.srcRange.IsEnabled = false;
                this.Find("IDC_ImportData", true).IsEnabled = true;
            }
        }

        private void UpdateDestLocation()
        {
            ISelectEditable tableLocation = this.Find("IDC_TableLocation", true) as ISelectEditable;
            if (tableLocation == null)
            {
                return;            
            }

            bool bNew = false;
            // Index 0 means a new sheet, so the name edit is enabled and the location picker
            // disabled; otherwise the reverse.
            if (tableLocation.SelectedIndex == 0)
            {
                bNew = true;
            }
            else
            {
                bNew = false;
            }

            if (newSheetName != null)
                newSheetName.IsEnabled = bNew;

            if (oldSheetLocation != null)
                oldSheetLocation.IsEnabled = !bNew;
        }        

        /// <summary>
        /// ODBC
        /// </summary>
        private bool ConnectODBC()
        {            
            HncParameterSet set_odbc;
            // The ODBC query settings live in a nested set under ID_QueryPage3. It is created on
            // first use and reused afterwards, so an earlier query is kept.
            if (!Set.ItemExist((uint)ItemId.ID_QueryPage3))
            {
                set_odbc = new HncParameterSet((uint)ParamTarget.MorPivotQueryPage3);
                Set.SetItemSet((uint)ItemId.ID_QueryPage3, set_odbc);
            }
            else
            {
                set_odbc = Set.GetItemSet((uint)ItemId.ID_QueryPage3);
            }

            bool bNewConn = true;
            string strConn, strQurey;
            // An existing connection is assumed only when both the connect string and the query
            // are present and non-empty; otherwise the new-query command runs.
            if (set_odbc.ItemExist((uint)DlgQueryDlg.ItemId.IDC_ConnectString) && set_odbc.ItemExist((uint)DlgQueryDlg.ItemId.IDC_EditQuery))
            {
                strConn = set_odbc.GetString((uint)DlgQueryDlg.ItemId.IDC_ConnectString);
                strQurey = set_odbc.GetString((uint)DlgQueryDlg.ItemId.IDC_EditQuery);

                if (strConn != null && strConn != String.Empty && strQurey != null && strQurey != String.Empty)
                {
                    bNewConn = false;
                }
            }

            bool bRet = false;
            if (bNewConn)
            {
                // Both branches run the named command through a dialog actor on set_odbc and
                // dispose the actor afterwards; only the command name differs.
                HclCommand cmd = HclDlgApp.CommandManager.GetCommand("NewQueryDlg") as HclCommand;
                HclDlgActor actobj = this.Engine.ActorManager.Create(cmd, Marker) as HclDlgActor;

                if (actobj.Init(cmd))
                {
                    bRet = actobj.Modify(set_odbc) != 0;
                }
                actobj.Dispose();
            }
            else
            {
                HclCommand cmd = HclDlgApp.CommandManager.GetCommand("EditQueryDlg") as HclCommand;
                HclDlgActor actobj = this.Engine.ActorManager.Create(cmd, Marker) as HclDlgActor;

                if (actobj.Init(cmd))
                {
                    bRet = actobj.Modify(set_odbc) != 0;
                }
                actobj.Dispose();                
            }

            // ID_SrcRangeChanged is marked even when Modify returned 0.
            Set.SetInt((uint)ItemId.ID_SrcRangeChanged , 5, 1);
            set_odbc.Dispose();            

            // True when the query dialog was confirmed, so the caller refreshes the location.
            return bRet;
        }

        /// <summary>
        /// OLEDB
        /// </summary>
        private bool ConnectOLEDB()
        {
            CHclPivotMgrProxy pivotManager = DocProxy.GetPivotManager();
            // A missing manager or OLE DB helper returns false without any message.
            if (pivotManager == null) return false;

            HclOLEDBUtilProxy pOLEDBUtil = pivotManager.GetOLEDBUtil();
            if (pOLEDBUtil == null) return false;

            string pszconstr = "";
            string errmsg = "";
            // When the provider prompt fails, the error text it returned is shown and nothing is
            // stored.
            if (!pOLEDBUtil.PromptPopupDlg(ref pszconstr, ref errmsg))
            {
                Engine.Framework.ErrorMessage(errmsg, "", 0, null, 0, "");
                return false;
            }

            // The connection string is stored before the import dialog opens, so it is already in
            // the Set that dialog receives.
            Set.SetString((uint)ItemId.ID_ConnectString, pszconstr);

            OLEDBTableImportDlg pDlg = new OLEDBTableImportDlg(Engine, Marker, Set);
            // The result is true only when the import dialog returns true; a null result counts as
            // false.
            bool bRet = pDlg.ShowDialog() ?? false;

            pDlg.Dispose();
            pDlg = null;

            return bRet;
        }

        /// <summary>
        /// OLAP
        /// </summary>
        private bool ConnectMSOLAP()
        {
           // Same pattern for OLAP: the dialog shares Set, and a null result counts as false.
           PivotOLAPDlg pDlg = new PivotOLAPDlg(Engine, Marker, Set);
           bool bRet = pDlg.ShowDialog() ?? false;
           pDlg.Dispose();

           return bRet;
        }
        #endregion

        #region Predefined Static Member Variables
        /// <summary>
        /// None is -1 and the rest count up from 0, so IDC_DataLocation is item 0 and ID_QueryPage3
        /// is item 16. Inserting or reordering a member shifts every key after it.
        /// </summary>
        public enum ItemId : int
        {
            None = -1,
            IDC_DataLocation,
            IDC_Range,
            IDC_TableLocation,
            IDC_Name,
            IDC_OldSheetLocation,
            IDC_Option,
            ID_ExternType,
            ID_ConnectString,
            ID_QueryString,
            ID_CreatePivot,
            ID_SrcRangeChanged,
            ID_Page,
            ID_Row,
            ID_Col,
            ID_Data,
            ID_PivotId,
            ID_QueryPage3,
        }

        public enum SetId : int
        {
            Main,
        }
        #endregion

        #region  Chart와 겹지므로 추가
        private bool IsAssignedField()
        {
            // A field counts as assigned when any of the page, row, column or data arrays exists
            // with at least one entry; the first non-empty one returns true.
            if (Set.ItemExist((uint)ItemId.ID_Page))
            {
                HncParameterArray pArray = Set.GetItemArray((uint)ItemId.ID_Page);
                if (pArray != null && 0 < pArray.GetCount())
                {
                    pArray.Dispose();
                    pArray = null;
                    return true;
                }
            }

            if (Set.ItemExist((uint)ItemId.ID_Row))
            {
                HncParameterArray pArray = Set.GetItemArray((uint)ItemId.ID_Row);
                if (pArray != null && 0 < pArray.GetCount())
                {
                    pArray.Dispose();
                    pArray = null;
                    return true;
                }
            }

            if (Set.ItemExist((uint)ItemId.ID_Col))
            {
                HncParameterArray pArray = Set.GetItemArray((uint)ItemId.ID_Col);
                if (pArray != null && 0 < pArray.GetCount())
                {
                    pArray.Dispose();
                    pArray = null;
                    return true;
                }
            }

            if (Set.ItemExist((uint)ItemId.ID_Data))
            {
                HncParameterArray pArray = Set.GetItemArray((uint)ItemId.ID_Data);
                if (pArray != null && 0 < pArray.GetCount())
                {
                    pArray.Dispose();
                    pArray = null;
                    return true;
                }
            }

            return false;            
        }

        private void CheckDefaultField()
        {
            // If fields are already assigned, or an existing pivot is being edited, IDC_Option is
            // unchecked and disabled. Otherwise it is enabled and keeps its bound value.
            if (this.IsAssignedField() || !this.createPivot)
            {
                ICheckable pivotImportNew = this.Find("IDC_Option", true) as ICheckable;
                if (pivotImportNew != null)
                {
                    pivotImportNew.IsChecked = false;
                    pivotImportNew.IsEnabled = false;
                }

                return;
            }

            ICheckable pivotImportCurrent = this.Find("IDC_Option", true) as ICheckable;
            if (pivotImportCurrent != null)
            {
                pivotImportCurrent.IsEnabled = true;
            }
        }

        /// <summary>
        /// 이전에 선택한 Source Range 와 현재 선택한 Source Range 를 비교해서
        /// 다르면 Source Range 계산을 수행할 수 있도록 한다.
        /// (중간에 다시 원본 Range 를 선택하면
        /// 원본 변경 시 Range 연산 하도록 값 셋팅)
        /// </summary>
        private bool IsChangedSelectRange()
        {
            bool bChanged = true;

            // A negative ID_PivotId always counts as changed.
            int nPivotCache = Set.GetInt((uint)ItemId.ID_PivotId);
            if(nPivotCache >= 0)
            {
                // 기존에 선택했던 Range 와 지금 선택한 Range 가 다른 경우
                if( oldSrcRange != null && oldSrcRange.Length > 0 )
                {                   
                    // With a starting range recorded, DocProxy.IsEqualRange decides the result. A
                    // null or empty starting range counts as changed.
                    bChanged = !DocProxy.IsEqualRange(oldSrcRange, srcRange.Text);
                }
                else
                {
                    bChanged = true;
                }
            }

            return bChanged;
        }

        private bool CheckValidRange()
        {
            int nPlaceData = Set.GetInt((uint)ItemId.IDC_DataLocation);

            // Only a workbook source with a stored range is checked here; external sources pass.
            if (nPlaceData == 0 && Set.ItemExist((uint)ItemId.IDC_Range))
            {
                string strData = Set.GetString((uint)ItemId.IDC_Range);


                Engine engine = this.Engine;

                // A range that fails CheckMultiRow shows IDS_ErrorPivotNoData and blocks OK.
                if (DocProxy.CheckMultiRow(strData) == false)
                {
                    engine.Framework.WarningMessageUsingKey("IDS_ErrorPivotNoData", "", 0, null, 0, "");
                    return false;
                }
            }

            return true;        	
        }

        private bool IsValidSheetName()
        {
            return CheckSheetName(newSheetName.Text);
        }

        private bool CheckSheetName(string sheetName)
        {
            // A name must be 1 to 31 characters long; for example, a 32-character name is
            // rejected.
            if (sheetName == null || sheetName.Length <= 0 || 31 < sheetName.Length)
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_InvalidSheetName", "", 0, null, 0, "");

                // Each rejection selects the whole name text so it can be retyped.
                Edit edit = this.Find("IDC_Name", true) as Edit;
                edit.SelectAll();

                return false;
            }

            // A name containing any of : / ? * [ ] is also rejected; for example, "Q1[Sales]"
            // fails on '['.
            string blockCharacters = ":/?*[]";
            if (sheetName.IndexOfAny(blockCharacters.ToCharArray()) != -1)
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_InvalidSheetName", "", 0, null, 0, "");

                Edit edit = this.Find("IDC_Name", true) as Edit;
                edit.SelectAll();

                return false;
            }

            // A name already used by a sheet in the document is refused with a separate message.
            if( DocProxy.ExistSheetByName(sheetName) )
            {
                this.Engine.Framework.WarningMessageUsingKey("IDS_ErrorInvalidSheet", "", 0, null, 0, "");

                Edit edit = this.Find("IDC_Name", true) as Edit;
                edit.SelectAll();

                return false;
            }

            return true;
        }
        #endregion
    }
}

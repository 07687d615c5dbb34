///////////////////////////////////////////////////////////////////////////////
//
// 피벗 테이블 옵션 다이얼로그를 처리하기 위한 클래스의 정의 파일.

using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// <para>피벗 테이블 옵션 다이얼로그를 처리하기 위한 클래스이다.</para>
    /// <para>Class that defines pivot table option dialog.</para>
    /// </summary>
    internal class PivotTableOptionDlg : HclParameterSetDlg
    {
        #region Private Member Variables
        /// <summary>
        /// Replacement text for empty cells, enabled only while showEmptyCell is checked.
        /// </summary>
        ITextEditable emptyCell = null;
        ITextEditable pivotName = null;

        /// <summary>
        /// Kept as a field so its handler can be removed in Dispose.
        /// </summary>
        ICheckable showEmptyCell = null;

        bool            disposed = false;
        #endregion

        #region Protected Methods
        #region Constructors & Destructor Sector
        public PivotTableOptionDlg(Engine engine)
            : base(engine, "hcell_pivot_table_setting_dlg.xml")
        {
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // The handler is removed before the fields are nulled, because UnregisterEvent skips a
            // null showEmptyCell.
            if (disposing)
            {
                // 이벤트 해제
                UnregisterEvent();

                // 관리되는 개체 해제
                emptyCell = null;
                pivotName = null;
                showEmptyCell = null;
            }

            base.Dispose(disposing);
            disposed = true;
        }

        private void UnregisterEvent()
        {
            if (showEmptyCell != null)
            {
                showEmptyCell.Commanding -= OnCheckShowEmptyCell;
            }
        }

        /// <summary>
        /// Called after OnInitDialog has been called.<BR/>
        /// OnInitDialog64 호출이 끝난 후에 호출 된다.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            pivotName = this.Find("IDC_PivotName", true) as ITextEditable;
            if (pivotName != null)
            {
                // Each control is bound to the Set item with its own id, so confirmed values are
                // returned through Set.
                Binder.BindEdit(pivotName, Set, (uint)ItemId.IDC_PivotName);
            }

            ICheckable check = this.Find("IDC_Row_Total", true) as ICheckable;
            if (check != null)
            {
                Binder.BindCheck(check, Set, (uint)ItemId.IDC_Row_Total);
            }

            check = this.Find("IDC_Col_Total", true) as ICheckable;
            if (check != null)
            {
                Binder.BindCheck(check, Set, (uint)ItemId.IDC_Col_Total);
            }

            showEmptyCell = this.Find("IDC_Show_Empty_Cell", true) as ICheckable;
            if (showEmptyCell != null)
            {
                Binder.BindCheck(showEmptyCell, Set, (uint)ItemId.IDC_Show_Empty_Cell);
                showEmptyCell.Commanding += OnCheckShowEmptyCell;
            }

            emptyCell = this.Find("IDC_Empty_Cell", true) as ITextEditable;
            if (emptyCell != null)
            {
                Binder.BindEdit(emptyCell, Set, (uint)ItemId.IDC_Empty_Cell);

                // The starting enabled state follows the bound check value. A missing checkbox or
                // a null check state leaves the text box disabled.
                if (showEmptyCell != null && (showEmptyCell.IsChecked ?? false))
                    emptyCell.IsEnabled = true;
                else
                    emptyCell.IsEnabled = false;
            }
        }

        protected void OnCheckShowEmptyCell(object sender, EventArgs e)
        {
            if (emptyCell != null)
            {
                // Keeps the text box in step when the check changes; a null IsChecked counts as
                // unchecked.
                if (((ICheckable)sender).IsChecked ?? false)
                    emptyCell.IsEnabled = true;
                else
                    emptyCell.IsEnabled = false;
            }
        }

        /// <summary>
        /// ret = this.DoModal();  의 OK 버튼을 누리면 이 함수의 결과를 리턴하므로 결과처리를 여기에서 하면 된다.<BR/>
        /// 기본적으로 Set(HncParameterSet)을 이용하기 때문에 각 키워드별로 Set안의 Value를 설정하면 결과 처리 된 값을 얻을수 있다.<BR/>
        /// this.DoModal() 의 OK버튼을 누르면 이 함수가 수행된다.
        /// </summary>
        protected override void OnOK()
        {
            // An empty name shows an info message and skips base.OnOK, so the dialog stays open.
            // If the name control is missing, the check is skipped.
            if ((pivotName != null) && string.IsNullOrEmpty(pivotName.Text))
            {
                Engine.Framework.InfoMessageUsingKey("IDS_INVALID_PIVOT_NAME", "", 0, null, 0, "");
            }
            else
            {
                base.OnOK();
            }
        }
        #endregion

        #region Predefined Static Member Variables
        /// <summary>
        /// Members are cast to the uint item keys in Set, counting from 0 for IDC_PivotName after
        /// None = -1.
        /// </summary>
        public enum ItemId : int
        {
            None = -1,
            IDC_PivotName,
            IDC_Row_Total,
            IDC_Col_Total,
            IDC_Show_Empty_Cell,
            IDC_Empty_Cell,
        }

        public enum SetId : int
        {
            Main,
        }
        #endregion
    }
}

/*
 * Runs goal seek from one dialog that switches between an input panel and a result panel.
 * OnInitDialog binds the find value, target cell and changing cell to items 0x4002, 0x4001 and
 * 0x4003, and seeds the target cell from the document selection. The first OK opens an undo
 * recording and calls SetGoalSeek. On failure the recording is discarded and an error is shown; on
 * success the result panel is filled and shown. The second OK keeps the recording and closes,
 * while Cancel from the result panel discards it.
 */
using System;

using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hcl.Widgets;


namespace Hcl.Dialog
{
    /// <summary>
    /// 값 찾기 옵션 RightPanel 내의 값 찾기 대화상자
    /// </summary>
    public partial class FindTargetValueDlg : HclRangePickableDlg
    {
        // Child Panel Dialog
        private Panel findDlg, statusDlg;

        /// <summary>
        /// 0 while the input panel is shown; 1 while the result panel is shown and its undo
        /// recording is still open.
        /// </summary>
        private int statusDlgCheck = 0;

        private bool disposed = false;


        public FindTargetValueDlg(Engine engine) : base(engine, "hcell_find_target_value_dlg.xml")
        {}


        /// <summary>
        /// The disposed flag makes repeated calls return at once; the panel references are cleared
        /// only for managed disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true)
                return;

            if (disposing == true)
            {
                findDlg = null;
                statusDlg = null;
            }

            base.Dispose(disposing);

            disposed = true;
        }


        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            var cTCRange = this.Find("IDC_TargetCell", true) as PickRangePanel;
            var cCCRange = this.Find("IDC_ChangCell", true) as PickRangePanel;
            var cFValue = this.Find("IDC_FindValue", true) as ITextEditable;

            // 하위 Panel들 가져 오기
            findDlg = this.Find("IDC_Find", true) as Panel;
            // The status panel is hidden next, before the control check, so it stays hidden even
            // when the return below skips binding.
            statusDlg = this.Find("IDC_Status", true) as Panel;

            // 준비된 DlgItem Binding
            statusDlg.Visibility = Hnc.Controls.AttrType.Visibility.Hide;


            // Element가 모듈 대화 상자에서 없는 경우
            if (cTCRange == null || cCCRange == null || cFValue == null)
                return;

            // Control 초기설정
            Binder.BindEdit(cFValue, Set,
                0x4002, true);

            Binder.BindEdit(cTCRange, Set,
                0x4001, true);
            cTCRange.PanelDialog = this;

            Binder.BindEdit(cCCRange, Set,
                0x4003, true);
            cCCRange.PanelDialog = this;

            // 문서의 선택 영역 -  블럭 정보 얻기
            var docSel = DocProxy.GetSelection(false);

            // Only the first cell of a block is kept, so a selection of A1:C4 puts A1 in the
            // target cell; a single cell is used as is.
            if (docSel.Contains(":"))
            {
                var pos = docSel.IndexOf(":");
                var editStr = docSel.Substring(0, pos);

                cTCRange.Text = editStr;
            }
            else
            {
                cTCRange.Text = docSel;
            }
        }

        /// <summary>
        /// Builds the result text from the set after SetGoalSeek. Status 9 in item 0x4006 appends
        /// the not-found line and anything else appends the found line, and the target cell from
        /// 0x4001 is filled in by string.Format. The goal value is reparsed with double.Parse, so
        /// 10.50 shows as 10.5, and a non-numeric value throws FormatException.
        /// </summary>
        private void statusDlgInit()
        {
            // 메시지
            string msgPiece = Engine.StringManager.GetFormatString("IDS_GSEEK_CELL_FIND", Hnc.Controls.ContainerType.CellName);

            if (Set.ItemExist(0x4006) &&
                    Set.GetUInt(0x4006) == 9)
            {
                msgPiece += "\n" + Engine.StringManager.GetString("IDS_GSEEK_DONT_FIND");
            }
            else
            {
                msgPiece += "\n" + Engine.StringManager.GetString("IDS_GSEEK_FINDED");
            }

            string value = "";
            if (Set.ItemExist(0x4001))
            {
                value = Set.GetString(0x4001);
            }

            // 메시지 출력 - 대화상자 제목/설명 가지는 화면
            var m_label = this.Find("IDC_Message", true) as Hnc.Controls.Widgets.Label;

            if (m_label != null)
            {
                m_label.Caption = string.Format(msgPiece, value);
            }

            // 목표 값
            if (Set.ItemExist(0x4002))
            {
                var m_label_Goal =
                    this.Find("IDC_GoalValue", true) as Hnc.Controls.Widgets.Label;

                if (m_label_Goal != null)
                {
                    string gValue =
                        Set.GetString(0x4002);

                    double dgValue = double.Parse(gValue);
                    m_label_Goal.Caption = dgValue.ToString();
                }
            }
            // 현재 값
            if (Set.ItemExist(0x4005))
            {
                var m_label_Current =
                    this.Find("IDC_CurrentValue", true) as Hnc.Controls.Widgets.Label;

                if (m_label_Current != null)
                {
                    m_label_Current.Caption =
                        Set.GetString(0x4005);
                }
            }
        }

        protected override void OnOK()
        {
            if (statusDlgCheck == 0)
            {
                // 값 찾기 OnOK는 문서 실행이 되어 야하기에 Document Proxy NULL 처리 확인
                if (DocProxy == null) return;

                var set = Set;

                // The recording stays open across both panels. It closes here on failure, on the
                // second OK, or on Cancel from the result panel.
                DocProxy.BeginUndoRecording(0xD3E1);

                // SetGoalSeek takes the set by ref; the possibly replaced set is assigned back to
                // Set only on success.
                var status = DocProxy.SetGoalSeek(ref set);

                if (status == false)
                {
                    // Nothing was changed, so the recording started above is closed without keeping it.
                    DocProxy.EndUndoRecording(false);
                    string errorId = "";

                    // Status codes 1 to 10 in item 0x4006 each select one error message key.
                    switch (Set.GetUInt(0x4006))
                    {
                        case 1:
                            errorId = "IDS_GSEEK_NOT_INVALID";
                            break;
                        case 2:
                            errorId = "IDS_GSEEK_ONLY_ONECELL";
                            break;
                        case 3:
                            errorId = "IDS_GSEEK_NEED_FORMULA";
                            break;
                        case 4:
                            errorId = "IDS_GSEEK_RESULT_ONLYNUMBER";
                            break;
                        case 5:
                            errorId = "IDS_GSEEK_WRONG_INPUT";
                            break;
                        case 6:
                            errorId = "IDS_GSEEK_WRONG_IPNPUT_CELL";
                            break;
                        case 7:
                            errorId = "IDS_GSEEK_ONLY_ONEREFERENCE_CELL";
                            break;
                        case 8:
                            errorId = "IDS_GSEEK_MUST_HAVEVALUE_CELL";
                            break;
                        case 9:
                            errorId = "IDS_GSEEK_WRONG_INPUT_FIND";
                            break;
                        case 10:
                            errorId = "SSERROR_LOCKED_CELLS_CANNOT_BE_MODIFIED";
                            break;
                        default:
                            // An unknown failure code returns without a message.
                            return;
                    }

                    // 메시지창 보여주기
                    Engine.Framework.ErrorMessageUsingKey(errorId);

                    return;
                }

                // 수행 데이터 업데이트
                Set = set;

                // 대화 상자 변경
                statusDlgInit();
                findDlg.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
                statusDlg.Visibility = Hnc.Controls.AttrType.Visibility.Show;
                Caption = Engine.StringManager.GetString("IDS_FindTargetValueStatusDlg");
                // Returning here keeps the dialog open to show the result; the next OK takes the
                // branch below.
                statusDlgCheck = 1;
                return;
            }

            
            DocProxy.EndUndoRecording(true);

            statusDlgCheck = 0;

            base.OnOK();
        }

        protected override void OnCancel()
        {

            // Only the result state has an open recording; in the input state a failed seek has
            // already closed it, and a successful one has switched the state.
            if (statusDlgCheck == 1)
            {
                DocProxy.EndUndoRecording(false);
                statusDlgCheck = 0;
            }

            base.OnCancel();
        }
    }
}

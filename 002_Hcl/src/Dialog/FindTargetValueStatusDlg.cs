/*
 * Shows a goal-seek result in its own dialog, reading the same parameter items as the result panel
 * of FindTargetValueDlg. OnInitDialog adds a not-found or found line depending on whether status
 * item 0x4006 equals 9, fills in the target cell from 0x4001, and sets the goal and current value
 * labels from 0x4002 and 0x4005 when those items exist.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;

namespace Hcl.Dialog
{
    /// <summary>
    /// 값 찾기 옵션 결과 확인 대화상자
    /// </summary>
    public partial class FindTargetValueStatusDlg : HclParameterSetDlg
    {
        public FindTargetValueStatusDlg(Engine engine) : base(engine, "hcell_find_target_value_status_dlg.xml")
        {}

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            string msgPiece = Engine.StringManager.GetFormatString("IDS_GSEEK_CELL_FIND", ContainerType.CellName);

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
            var m_label =
                this.Find("IDC_Message", true) as Hnc.Controls.Widgets.Label;

            // A missing label or item is skipped, leaving the layout's text.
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
                    // Unlike FindTargetValueDlg, the goal value is shown as stored, without being
                    // reparsed as a double.
                    m_label_Goal.Caption =
                        Set.GetString(0x4002);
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
    }
}

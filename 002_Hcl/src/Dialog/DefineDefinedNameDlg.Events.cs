/*
 * Drives the add and edit dialog for a defined name. OnInitDialog fills the scope combo with a
 * workbook entry followed by every sheet in the set, binds the name, scope, reference and
 * description controls, and sets the caption and scope by mode. OnOK stores the scope, runs
 * CheckControlValue, turns its code into a message with GetErrorString, asks for confirmation in
 * edit mode and then passes the set to the OnInsertDefineName handler. Validation and saving rely
 * on the ValidDefinedName, GetNameNum, GetName and OnInsertDefineName events, so handlers must be
 * attached before OK is pressed; raising an event that has no handler throws
 * NullReferenceException.
 */
using System;
using System.Text;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hcl.Widgets;

using HncParameterSetModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// 정의된 이름을 추가하는 대화 상자입니다.
    /// </summary>
    public partial class DefineDefinedNameDlg
    {
        /// <summary>
        /// Holds the name read in edit mode; OnOK compares it with the typed name so that keeping
        /// the unchanged name is not rejected as a duplicate.
        /// </summary>
        string oldName = string.Empty;
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            var combo = this.Find(
                    "IDC_DefinedNameRange", true) as Combo;
            var rifield = this.Find(
                "IDC_ReferenceField", true) as PickRangePanel;

            // 통합 문서
            var item0 =
                Engine.StringManager.GetString("IDS_IntegratedDocument");
            // Index 0 is always the workbook entry, so each sheet sits one place after its sheet
            // index; the +1 below and the -1 in OnOK and CheckControlValue depend on this.
            combo.AddItem(new Hnc.Controls.Data(item0, null, null));

            // 시트명
            var list = this.Set.GetItemArray((int)ItemId.ID_SheetList);

            int cnt; int i;
            for (cnt = list.GetCount(), i = 0; i < cnt; i++)
            {
                combo.AddItem(new Data(list.GetString(i), null, null));
            }

            // 정의된 이름 바인딩
            Binder.BindEdit(
                this.Find("IDC_DefinedName", true) as ITextEditable,
                Set, (int)ItemId.IDC_DefinedName, false);

            Binder.BindSelect(combo, Set,
                9,
                (int)ItemId.IDC_DefinedNameRange);

            Binder.BindEdit(rifield, Set, (int)ItemId.IDC_ReferenceField, false);

            Binder.BindEdit(
                this.Find("IDC_NameDescription", true) as ITextEditable,
                Set, (int)ItemId.IDC_NameDescription, true);


            // Setting PickRange Optics
            rifield.SetOption(this, 23);


            // 대화상자 제목 재설정을 위한 Mode Index 할당
            int modeIndex = Set.GetInt((int)ItemId.ID_ModeAdd);
            // Mode 0 is editing: the old name is kept, the stored scope is selected (-1 gives item
            // 0, 0 gives the first sheet) and the combo is disabled so the scope cannot change.
            // Mode 2 gets the add caption, and any other mode keeps the layout caption; both start
            // on the workbook entry.
            if (modeIndex == 0)
            {
                oldName = this.Set.GetString((int)ItemId.IDC_DefinedName);
                Caption = Engine.StringManager.GetString("IDS_ManageDefinedNameEditDlg");
                combo.SelectedIndex = Set.GetInt((int)ItemId.IDC_DefinedNameRange) + 1;
                combo.IsEnabled = false;
            }
            else if (modeIndex == 2)
            {
                Caption = Engine.StringManager.GetString("IDS_ManageDefinedNameAddDlg");
                combo.SelectedIndex = 0;
            }
            else
                combo.SelectedIndex = 0;
        }

        protected override void OnOK()
        {
            var cRange = this.Find("IDC_ReferenceField", true) as PickRangePanel;
            if (cRange != null)
            {
                // Button 이벤트에서 Range Panel의 내용이 null이면 OnOK()가 실행되어
                // 바로 대화상자가 닫히므로 강제로 OnOK() 호출 전파
                if (cRange.m_bButtonEvent)
                {
                    base.OnOK();
                    return;
                }
            }

            var combo = this.Find("IDC_DefinedNameRange", true) as Combo;
            var text = (this.Find("IDC_DefinedName", true) as Edit).Text;
            // Writes the scope back as SelectedIndex - 1, so the workbook entry is stored as -1
            // and the first sheet as 0, before validation reads the set.
            Set.SetInt((int)ItemId.IDC_DefinedNameRange, 4, combo.SelectedIndex - 1);
            int errorNum = CheckControlValue();

            // 오류 String 처리
            string message = GetErrorString(errorNum);

            // 정의된 이름 중복 확인시 오류메세지 처리 특례
            if (errorNum != 0)
            {
                // In edit mode an error is shown only if the name was changed or the message is
                // not the duplicate-name one. Convert.ToBoolean turns a nonzero string.Compare
                // result into true, so an unchanged name lets its own duplicate pass.
                if (Set.GetInt((int)ItemId.ID_ModeAdd) == 0)
                {
                    bool nameCheck = Convert.ToBoolean(string.Compare(oldName, text));
                    if (nameCheck || string.Compare(
                        message, Engine.StringManager.GetString("IDS_ErrorDuplicateName")) != 0)
                    {
                        Engine.Framework.InfoMessage(message);
                        return;
                    }

                }
                else
                {
                    Engine.Framework.InfoMessage(message);
                    return;
                }

            }

            // 정의된 이름 편집 대화상자에서 OK 내용을 수정사항이 없는 경우 모듈 호출전 종료
            if (Set.GetInt((int)ItemId.ID_ModeAdd) == 0)
            {

                // Any reply other than 6 leaves the dialog open with nothing saved.
                var msg = Engine.Framework.InfoMessageUsingKey("IDS_SaveEditName", "",
                    4, null, 0, "");
                if (msg != 6)
                    return;
            }


            if (!OnInsertDefineName(this.Set))
                return;


            // DialogResult값을 EndDlg의 인자值로 할당한다.
            base.OnOK();
        }

        /// <summary>
        /// Returns 0 or an error code for GetErrorString. If ID_NewName is zero, 0x15A1 is returned
        /// with no checks. An empty name gives 0x15A1 and an empty reference 0x17BF. Only results 0
        /// and 0x7A write the normalised reference back into the set; other codes from
        /// ValidDefinedName are returned as they are.
        /// </summary>
        private int CheckControlValue()
        {
            // 처리결과 (1) 도메인 에러 (2) 동일한 정의된 이름이 있는 경우
            int processingResult = 0;
            bool bModeAdd = Convert.ToBoolean(Set.GetInt((int)ItemId.ID_NewName));

            if (bModeAdd == true)
            {
                var editText = (this.Find("IDC_DefinedName", true) as Edit).Text;
                string rifieldText = (this.Find("IDC_ReferenceField", true) as PickRangePanel).Text;

                // 이름 공백
                if (editText == string.Empty)
                    return 0x15A1;

                // 참조 범위 공백
                if (rifieldText == string.Empty)
                    return 0x17BF;

                // 참조 범위가 수식 또는 숫자인지 확인
                else
                {
                    // '=A1:B2' becomes 'A1:B2'. Other text that does not parse as a double and
                    // does not end in a quote is wrapped in quotes, so abc becomes "abc" while
                    // 12.5 stays as typed; a lone '=' is wrapped as well.
                    if (rifieldText.Length != 0 && rifieldText.Length != 1 &&
                        (rifieldText[0] == '=' || rifieldText[0] == '@'))
                    {
                        rifieldText = rifieldText.Substring(1);
                    }
                    else
                    {
                        double dummyValue = 0;

                        if (!double.TryParse(rifieldText, out dummyValue))
                        {
                            // 문자열
                            if (rifieldText[rifieldText.Length - 1] != '"')
                            {
                                rifieldText = "\"" + rifieldText +
                                    "\"";
                            }
                        }
                    }
                }

                int rangeType =
                    (this.Find("IDC_DefinedNameRange", true) as Combo).SelectedIndex - 1;

                // Error Option에 따른 Error 메시지 처리
                if (bModeAdd == true)
                {
                    // 정의된 이름을 겹치지 않게 처리
                    processingResult = ValidDefinedName(editText);

                    // Name이 중복된 경우는 통합문서 또는 시트에서 중복됐는지 판별하고 DomainError이면 처리 결과는 정상범위로 Overwrite
                    if (processingResult == 0 ||
                        processingResult == 0x7A)
                    {
                        // For a duplicate, the existing name is looked up and its details are
                        // filled into a new set. If refWorkbook is 0 and refSheet differs from
                        // rangeType + 1, the clash is cleared to 0; for example, refSheet 2 does
                        // not block the name when rangeType is 0.
                        if (processingResult == 0x7A)
                        {
                            var nameNum = GetNameNum(editText, rangeType);

                            HncParameterSet hps = new HncParameterSet(1072);

                            var nameResult = GetName(nameNum, hps);

                            if (nameResult)
                            {
                                var refSheet = hps.GetUInt(0x4002);
                                var refWorkbook = hps.GetUInt(0x4003);

                                // 테스트 현재 시트 -> DUPLICATE
                                if (refWorkbook == 0 && refSheet != (rangeType + 1))
                                {
                                    processingResult = 0;
                                }
                            }
                        }
                        Set.SetString((int)ItemId.IDC_ReferenceField, rifieldText);
                        if (editText == string.Empty || rifieldText == string.Empty)
                            processingResult = 0x15A1;
                    }
                }
            }
            else
                processingResult = 0x15A1;

            return processingResult;
        }

        // 오류 메시지 Keyvalue 얻기

        private string GetErrorString(int errorNum)
        {
            // Any code not listed here, including 0, yields an empty string.
            string message = string.Empty;

            switch (errorNum)
            {
                case 0x1F:
                    message = Engine.StringManager.GetString("IDS_ErrorInvalidName");
                    break;
                case 0x8B:
                    message = Engine.StringManager.GetString("SSERROR_USERNAME_RESERVED"); 
                    break;
                case 0x7A:
                    message = Engine.StringManager.GetString("IDS_ErrorDuplicateName");
                    break;
                case 0x15A1:
                    message = Engine.StringManager.GetString("IDS_ErrorNoName");
                    break;
                case 0x17BF:
                    message = Engine.StringManager.GetString("IDS_ErrorFormulaRange");
                    break;
            }

            return message;
        }

    }
}

using System;


using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hcl.Widgets;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

namespace Hcl.Dialog
{
    /// <summary>
    /// 정의된 이름 추가 대화상자 Item ID
    /// 컨트롤 아이디 및 커맨드 메세지를 나열합니다.
    /// </summary>
    public partial class DefineDefinedNameDlg : HclRangePickableDlg
    {
        private bool disposed = false;

        /// <summary>
        /// The values are item ids in the shared parameter set, so they must match the module that
        /// fills and reads it.
        /// </summary>
        public enum ItemId
        {
            None = -1,

            ID_NewName = 0,
            ID_ModeAdd = 1,
            ID_ImageIndex = 2,
            IDC_NameDescription = 3,
            IDC_DefinedNameRange = 4,
            IDC_DefinedName = 5,
            IDC_ReferenceField = 6,
            ID_SheetList = 7,
            IDC_CallByManage = 8
        }

        public enum SetId
        {
            Main = 0
        }

        /// <summary>
        /// The dispose guard keeps the events from being released twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed == true)
                return;

            if (disposing == true)
            {
                UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }

        private void UnregisterEvent()
        {
            // Each of these events must have a handler before the dialog closes, because every
            // member is called unconditionally here and in the dialog logic.
            ValidDefinedName = null;
            GetNameNum = null;
            GetName = null;
            OnInsertDefineName = null;
        }

        /// <summary>
        /// 새로 만들 이름이 올바른 이름인지 확인합니다. (중복 포함) - 필수 Event 모듈 호출
        /// </summary>
        public event Func<string, int> ValidDefinedName;

        /// <summary>
        /// Index에 해당하는 숫자값을 얻습니다. - 필수 Event 모듈 호출
        /// </summary>
        public event Func<string, int, int> GetNameNum;

        /// <summary>
        /// 입력한 정의된 이름의 정보를 HncParameterSet에 담고 Return합니다. - 필수 Event 모듈 호출
        /// </summary>
        public event Func<int, HncParameterSet, bool> GetName;

        /// <summary>
        /// 정의된 이름을 관리대화상자에서 OK와 Apply 버튼 선택 시에 호출시킴 - 필수 Event 모듈 호출
        /// </summary>
        public event Func<HncParameterSet, bool> OnInsertDefineName;

        public DefineDefinedNameDlg(Engine engine)
            : base(engine, "hcell_define_defined_name_dlg.xml")
        {
        }
    }
}

namespace Hcl.Actor.Insert
{
    using HncParameterSetModule;
    using Hcl.Dialog;

    /// <summary>
    /// 이름 정의 대화상자 Actor: the dialog's checks and its insert go to the document.
    /// </summary>
    internal class DefineDefinedNameDlgActor : HclDlgActor
    {
        private bool disposed;

        protected override bool OnInit(HclCommand command)
        {
            bool ret = base.OnInit(command);
            DefineDefinedNameDlg dlg = Dlg as DefineDefinedNameDlg;
            if (dlg != null)
            {
                dlg.ValidDefinedName += ValidDefinedName;
                dlg.GetNameNum += GetNameNum;
                dlg.GetName += GetName;
                dlg.OnInsertDefineName += InsertDefineName;
            }
            return ret;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
                return;
            if (disposing && Dlg is DefineDefinedNameDlg)
            {
                DefineDefinedNameDlg dlg = (DefineDefinedNameDlg)Dlg;
                dlg.ValidDefinedName -= ValidDefinedName;
                dlg.GetNameNum -= GetNameNum;
                dlg.GetName -= GetName;
                dlg.OnInsertDefineName -= InsertDefineName;
            }
            base.Dispose(disposing);
            disposed = true;
        }

        private int ValidDefinedName(string name)
        {
            return DocProxy.CheckName(name);
        }

        /// <summary>
        /// The name in the chosen scope (-1 the workbook, n the sheet n + 1), else the workbook's one.
        /// </summary>
        private int GetNameNum(string name, int scope)
        {
            int index = DocProxy.FindName(name, (uint)(scope + 1));
            return index != -1 ? index : DocProxy.FindName(name, 0);
        }

        private bool GetName(int index, HncParameterSet set)
        {
            return DocProxy.GetName(index, set, true);
        }

        private bool InsertDefineName(HncParameterSet dlgSet)
        {
            return DocProxy.DefineName(
                dlgSet.GetString((int)DefineDefinedNameDlg.ItemId.IDC_DefinedName),
                (uint)(dlgSet.GetInt((int)DefineDefinedNameDlg.ItemId.IDC_DefinedNameRange) + 1),
                dlgSet.GetString((int)DefineDefinedNameDlg.ItemId.IDC_ReferenceField),
                dlgSet.GetString((int)DefineDefinedNameDlg.ItemId.IDC_NameDescription));
        }
    }
}

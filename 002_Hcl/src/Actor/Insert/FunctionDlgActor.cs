namespace Hcl.Actor.Insert
{
    using HncParameterSetModule;
    using HclAppModule;
    using Hcl.Dialog;

    /// <summary>
    /// 함수 마법사 Actor: the wizard's questions go to the engine's function catalogue and to the document.
    /// </summary>
    internal class FunctionDlgActor : HclDlgActor
    {
        private const int RecentFunctionsId = 16396;

        protected override bool OnInit(HclCommand command)
        {
            bool ret = base.OnInit(command);
            FunctionDlg dlg = Dlg as FunctionDlg;
            if (dlg != null)
            {
                dlg.LoadRecentFuncList += LoadRecentFuncList;
                dlg.ConvertFuncName += HclEngineProxy.GetInstance().ConvertFuncName;
                dlg.GetFuncIdFromName += HclEngineProxy.GetInstance().GetFuncIdFromName;
                dlg.GetFuncInfo += HclEngineProxy.GetInstance().GetFuncInfo;
                dlg.SetEditText += SetEditText;
                dlg.GetFuncParamDesc += HclEngineProxy.GetInstance().GetFuncParamDesc;
                dlg.GetFormulaResult += GetFormulaResult;
                dlg.GetParamFormulaResult += GetParamFormulaResult;
                dlg.GetFuncParamsInfo += GetFuncParamsInfo;
                dlg.GetDoc += GetDoc;
                dlg.EndEdit += EndEdit;
            }
            return ret;
        }

        private void LoadRecentFuncList(HncParameterSet set)
        {
            HncParameterArray names = new HncParameterArray(0);
            foreach (string name in DocProxy.GetRecentFunctions())
                names.SetString(names.GetCount(), HclEngineProxy.GetInstance().ConvertFuncName(name, true));
            set.SetItemArray(RecentFunctionsId, names);
        }

        private void SetEditText(string text, int selStart, int selEnd)
        {
            DocProxy.SetEditText(text, selStart, selEnd);
        }

        private bool GetFormulaResult(ref string result, string formula, string activeCell, bool getArrayStr, bool local)
        {
            return DocProxy.GetFormulaResult(ref result, formula, activeCell, getArrayStr, local);
        }

        /// <summary>An argument is worked out as a formula of its own.</summary>
        private bool GetParamFormulaResult(ref string result, string func, int param, string formula, string activeCell, bool getArrayStr, bool local)
        {
            return DocProxy.GetFormulaResult(ref result, formula, activeCell, getArrayStr, local);
        }

        private void GetFuncParamsInfo(HncParameterSet set)
        {
            DocProxy.GetFuncParamsInfo(set);
        }

        private HclDocProxy GetDoc()
        {
            return DocProxy;
        }

        private void EndEdit(bool commit)
        {
            DocProxy.EndEdit(commit);
        }
    }
}

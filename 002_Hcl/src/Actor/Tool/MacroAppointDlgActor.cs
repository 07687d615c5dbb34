/*
 * Maps the chosen macro fields from the dialog set to the engine set and answers the dialog's
 * questions about macros. OnInit runs the base init and then hooks seven MacroAppointDlg events to
 * private handlers. Most handlers pass the call straight to DocProxy. RunMacroEdit instead runs an
 * engine action with a temporary parameter set. Each hook casts Dlg with as, so Dlg must already
 * be a MacroAppointDlg once the base init returns, or the hook throws.
 */
namespace Hcl.Actor.Tool
{
    using System;
    using System.Collections.Generic;
    using HncParameterSetModule;
    using HclDialog = Hcl.Dialog;
    using Hnc.Office.Dlg;

    /// <summary>
    /// 매크로 지정 대화 상자의 Actor
    /// </summary>
    internal class MacroAppointDlgActor : HclDlgActor
    {
        #region Overridden Methods.
        /// <summary>
        /// 지정된 매크로 정보 획득을 위한 파라메터 셋 컨버터를 정의합니다.
        /// </summary>
        /// <returns>정의된 IParameterSetConverter의 인스턴스</returns>
        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter c = new ParameterSetConverter(0, this.SetId);

            // Dialog item 0 goes to engine item 16385. RunMacroEdit uses the same item id for the
            // macro name in its own set.
            c.Add(0,
                1,
                16385,
                1,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            // Dialog item 1 goes to engine item 16387, with 9 where the item 0 mapping uses 1. It
            // also runs from dialog to engine only.
            c.Add(1,
                9,
                16387,
                9,
                false,
                Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            return c;
        }

        protected override bool OnInit(HclCommand command)
        {
            // The base init runs before the hooks are attached. Its result is returned as is, and
            // the hooks are added even when it is false.
            bool bInitialized = base.OnInit(command);

            // 이벤트 버블링
            (this.Dlg as HclDialog.MacroAppointDlg).GetScriptType += new Func<int>(this.GetScriptType);
            (this.Dlg as HclDialog.MacroAppointDlg).MacroExists += new Func<string, bool>(this.MacroExists);
            (this.Dlg as HclDialog.MacroAppointDlg).GetVBAList += 
                    new Func<List<string>, bool>(this.GetVBAList);
            (this.Dlg as HclDialog.MacroAppointDlg).GetVBSList += 
                    new Func<List<string>, bool>(this.GetVBSList);
            (this.Dlg as HclDialog.MacroAppointDlg).RunMacroEdit +=
                new Func<string, bool>(this.RunMacroEdit);
            (this.Dlg as HclDialog.MacroAppointDlg).NewMacro +=
                new Func<string, bool>(this.NewMacro);
            (this.Dlg as HclDialog.MacroAppointDlg).GetObjectMacroName +=
                new Func<string>(this.GetObjectAppointMacro);

            return bInitialized;
        }

        #endregion
        #region Event Handler

        private bool NewMacro(string name)
        {
            return DocProxy.NewMacro(name);
        }

        /// <summary>
        /// Macro 수정 버튼을 눌렀을 경우 수행.
        /// </summary>
        /// <param name="macroName"></param>
        /// <returns></returns>
        private bool RunMacroEdit(string macroName)
        {
            bool bRet = false;

            // Builds a temporary set 1538 that holds 2 in item 16386 and the macro name in item
            // 16385. Engine action 54058 then runs on it, and the using block disposes the set
            // once the action returns.
            using (HncParameterSet param = new HncParameterSet(1538))
            {
                param.SetInt(16386, 2, 0);
                param.SetString(16385, macroName);

                // The action result is unboxed to bool; a null or non-bool result throws.
                bRet = (bool)HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker,
                                                                                       54058,
                                                                                       param);
            }

            return bRet;
        }

        private bool GetVBSList(List<string> names)
        {
            return DocProxy.GetVBSList(names);
        }

        private bool GetVBAList(List<string> names)
        {
            return DocProxy.GetVBAList(names);
        }

        private bool MacroExists(string name)
        {
            return DocProxy.MacroExists(name);
        }

        /// <summary>
        /// Returns DocProxy's script type code unchanged. Unlike the other handlers here, it is
        /// public.
        /// </summary>
        public int GetScriptType()
        {
            return DocProxy.GetScriptType();
        }

        /// <summary>
        /// 개체가 가지고 있는 매크로 명을 구합니다.
        /// </summary>
        /// <returns></returns>
        private string GetObjectAppointMacro()
        {
            // Starts empty, so an empty name comes back if DocProxy leaves the ref argument as it
            // is.
            string sMacroName = "";

            DocProxy.GetObjectAppointMacro(ref sMacroName);

            return sMacroName;
        }
        #endregion
    }
}

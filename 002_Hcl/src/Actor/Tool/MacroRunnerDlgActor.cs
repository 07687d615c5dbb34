/*
 * Drives the macro run dialog. It maps the selected macro name from the dialog set to the engine
 * set and services eight dialog requests. OnInit runs the base init and then attaches handlers for
 * script type, macro existence, the VBA and VBS lists, deletion, the script editor delete notice,
 * editing and new macros. Dispose detaches the same eight handlers. Most handlers pass the call
 * straight to DocProxy; RunMacroEdit instead runs engine action 54058 with a temporary set.
 */
namespace Hcl.Actor.Tool
{
    using System;
    using System.Collections.Generic;

    using HclDialog = Hcl.Dialog;
    using Hnc.Controls;
    using Hnc.Office.Dlg;

    using HncBaseModule;
    using HncParameterSetModule;

    internal class MacroRunnerDlgActor : HclDlgActor
    {
        private bool disposed;

        #region Implementation.

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            ParameterSetConverter c = new ParameterSetConverter(0, this.SetId);
            // Dialog item 0 copies to engine item 16385, in the dialog-to-engine direction only.
            c.Add(0, 1, 
                  16385, 
                  1, 
                  false, 
                  Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.DlgSetToEngineSet);

            return c;
        }

        protected override bool OnInit(HclCommand command)
        {
            // The hooks below cast Dlg to MacroRunnerDlg after the base init. The base result is
            // returned even when false, by which time the hooks are already attached.
            bool bInitialized = base.OnInit(command);

            // 이벤트 버블링
            (this.Dlg as HclDialog.MacroRunnerDlg).GetScriptType += 
                new Func<int> (this.GetScriptType);
            (this.Dlg as HclDialog.MacroRunnerDlg).MacroExists += 
                new Func<string, bool>(this.MacroExists);
            (this.Dlg as HclDialog.MacroRunnerDlg).GetVBAList += 
                new Func<List<string>, bool>(this.GetVBAList);
            (this.Dlg as HclDialog.MacroRunnerDlg).GetVBSList += 
                new Func<List<string>, bool>(this.GetVBSList);
            (this.Dlg as HclDialog.MacroRunnerDlg).DeleteMacro +=
                new Func<string, bool>(this.DeleteMacro);
            (this.Dlg as HclDialog.MacroRunnerDlg).SendScriptEditorDeleteMacro +=
                new Func<bool>(this.SendScriptEditorDeleteMacro);
            (this.Dlg as HclDialog.MacroRunnerDlg).RunMacroEdit +=
                new Func<string, bool>(this.RunMacroEdit);
            (this.Dlg as HclDialog.MacroRunnerDlg).NewMacro +=
                new Func<string, bool>(this.NewMacro);

            return bInitialized;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Handlers are detached only when disposing is true. The disposed flag then turns any
            // later call into a no-op.
            if (disposing == true)
            {
                this.UnregisterEvent();
            }

            base.Dispose(disposing);

            disposed = true;
        }
        

        /// <summary>
        /// 이벤트의 등록을 해제합니다.
        /// </summary>
        protected void UnregisterEvent()
        {
            // 이벤트 버블링
            (this.Dlg as HclDialog.MacroRunnerDlg).GetScriptType -=
                new Func<int>(this.GetScriptType);
            (this.Dlg as HclDialog.MacroRunnerDlg).MacroExists -=
                new Func<string, bool>(this.MacroExists);
            (this.Dlg as HclDialog.MacroRunnerDlg).GetVBAList -=
                new Func<List<string>, bool>(this.GetVBAList);
            (this.Dlg as HclDialog.MacroRunnerDlg).GetVBSList -=
                new Func<List<string>, bool>(this.GetVBSList);
            (this.Dlg as HclDialog.MacroRunnerDlg).DeleteMacro -=
                new Func<string, bool>(this.DeleteMacro);
            (this.Dlg as HclDialog.MacroRunnerDlg).SendScriptEditorDeleteMacro -=
                new Func<bool>(this.SendScriptEditorDeleteMacro);
            (this.Dlg as HclDialog.MacroRunnerDlg).RunMacroEdit -=
                new Func<string, bool>(this.RunMacroEdit);
            (this.Dlg as HclDialog.MacroRunnerDlg).NewMacro -=
                new Func<string, bool>(this.NewMacro);
        }

        #endregion

        #region Event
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

            // Set 1538 carries 2 in item 16386 and the macro name in item 16385, and the using
            // block disposes it after the action.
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

        private bool SendScriptEditorDeleteMacro()
        {
            // Passes no macro name and returns DocProxy's result unchanged.
            return DocProxy.SendScriptEditorDeleteMacro();
        }

        private bool DeleteMacro(string name)
        {
            // Returns DocProxy's result so the dialog can see whether the deletion went through.
            return DocProxy.DeleteMacro(name);
        }


        private bool GetVBSList(List<string> names)
        {
            // The dialog's own list instance goes to DocProxy; the bool returned is DocProxy's
            // result.
            return DocProxy.GetVBSList(names);
        }

        private bool GetVBAList(List<string> names)
        {
            // The dialog's own list instance goes to DocProxy; the bool returned is DocProxy's
            // result.
            return DocProxy.GetVBAList(names);
        }

        private bool MacroExists(string name)
        {
            // Answers the dialog's existence check directly from DocProxy, with no message shown
            // here.
            return DocProxy.MacroExists(name);
        }

        public int GetScriptType()
        {
            // Returns DocProxy's script type code unchanged. Unlike the other handlers, it is
            // public.
            return DocProxy.GetScriptType();
        }
        #endregion

        protected override bool OnExecute(HncParameterSet set)
        {
            // Adds no steps of its own to the base execute.
            return base.OnExecute(set);
        }

        protected override void OnUpdateEngineSet(HncParameterSet engineSet)
        {
            // Adds no steps of its own to the base engine set update.
            base.OnUpdateEngineSet(engineSet);
        }

    }
}

/*
 * Connects the macro runner dialog to the engine. OnInit subscribes six callbacks on the dialog
 * that list, check, delete and edit macros through frame actions, and Dispose removes them again.
 * The macro list comes from GetDefault on a MACRO_PROGRAMS set, and MacroExists searches that
 * list. OnExecute turns the string in slot 0 of the incoming set into a MACRO_NAME item before
 * running the base action.
 */
using Hsl.Dlg;
using Hsl.Actor;
using System;
using System.Collections.Generic;
using System.Text;

namespace Hsl.Actor.Tool
{
    internal class MacroRunnerDlgActor : HslDlgActor
    {
        /// <summary>
        /// The base init runs first so Dlg exists. If Dlg is not a MacroRunnerDlg, the method
        /// returns false even when the base succeeded, and no callbacks are attached.
        /// </summary>
        protected override bool OnInit(HslCommand command)
        {
            bool result = base.OnInit(command);
            var dlg = Dlg as MacroRunnerDlg;
            if( null == dlg ) return false;
            dlg.GetScriptType += new Func<int>(GetScriptType);
            dlg.MacroExists += new Func<string, bool>(MacroExists);
            dlg.GetVBAList += new Func<List<string>, bool>(GetVBAList);
            dlg.DeleteMacro += new Func<string, bool>(DeleteMacro);
            dlg.SendScriptEditorDeleteMacro += new Func<bool>(SendScriptEditorDeleteMacro);
            dlg.RunMacroEdit += new Func<string, bool>(RunMacroEdit);
            return result;
        }

        bool disposed = false;
        /// <summary>
        /// Callbacks are removed only once and only on explicit disposal, before the base disposes,
        /// while Dlg can still be reached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed) return;
            if (disposing)
            {
                UnregisterEvent();
            }
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Removing a newly built delegate works because delegates for the same method on the same
        /// instance compare equal, so each -= matches its += in OnInit.
        /// </summary>
        protected void UnregisterEvent()
        {
            var dlg = Dlg as MacroRunnerDlg;
            if (null == dlg) return;
            dlg.GetScriptType -= new Func<int>(GetScriptType);
            dlg.MacroExists -= new Func<string, bool>(MacroExists);
            dlg.GetVBAList -= new Func<List<string>, bool>(GetVBAList);
            dlg.DeleteMacro -= new Func<string, bool>(DeleteMacro);
            dlg.SendScriptEditorDeleteMacro -= new Func<bool>(SendScriptEditorDeleteMacro);
            dlg.RunMacroEdit -= new Func<string, bool>(RunMacroEdit);
        }

        bool RunMacroEdit(string macroName)
        {
            // Null, empty and whitespace-only names are rejected before any frame lookup.
            if (string.IsNullOrEmpty(macroName) || string.IsNullOrWhiteSpace(macroName)) return false;

            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null) return false;

            // The marker is only checked for presence; without one, false is returned and no
            // action is sent.
            var marker = frame.GetMarker();
            if (null == marker) return false;

            // The set id and the MACRO_NAME item tell the engine which macro to open for editing.
            var set = new HncParameterSetModule.HncParameterSet((int)HslModule.Define.ParameterId.MACRO_PROGRAMS);
            set.SetString((int)HslModule.Define.ParameterId.MACRO_NAME, macroName);
            return frame.ExecuteSetAction((int)HslModule.Define.ActionId.MACRO_RUN_EDIT, set);
        }
        bool SendScriptEditorDeleteMacro()
        {
            return true;
        }
        bool DeleteMacro(string name)
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null) return false;

            var marker = frame.GetMarker();
            if (null == marker) return false;

            var set = new HncParameterSetModule.HncParameterSet((int)HslModule.Define.ParameterId.MACRO_PROGRAMS);
            set.SetString((int)HslModule.Define.ParameterId.MACRO_NAME, name);
            // Same frame and marker checks as RunMacroEdit, but sends the delete action and does
            // not reject empty names.
            return frame.ExecuteSetAction((int)HslModule.Define.ActionId.MACRO_RUN_DELETE, set);
        }
        bool GetVBAList(List<string> names)
        {
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((int)HslModule.Define.ParameterId.MACRO_PROGRAMS);
            // GetDefault fills the set from the engine; on failure no names are added and false is
            // returned.
            if (!GetDefault(ref set))
            {
                return false;
            }
            HncParameterSetModule.HncParameterArray subnames = set.GetItemArray((int)HslModule.Define.ParameterId.MACRO_NAMES);
            int cnt = subnames.GetCount();
            // An empty list also counts as failure, so MacroExists returns false for every name
            // when there are no macros. Names are appended, so entries already in the caller's
            // list remain.
            if (cnt < 1) return false;
            for (int i = 0; i < cnt; i++)
            {
                string str = subnames.GetString(i);
                names.Add(str);
            }
            return true;
        }
        bool MacroExists(string name)
        {
            List<string> names = new List<string>();
            if (!this.GetVBAList(names))
                return false;
            for (int i = 0; i < names.Count; i++)
            {
                // Comparison is exact and case-sensitive through string ==.
                if (name == names[i])
                {
                    return true;
                }
            }
            return false;
        }
        public int GetScriptType()
        {
            return (int)MacroRunnerData.ScriptType.ST_ScriptingFramework;
        }
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            // Slot 0 of the incoming set is read as a string and sent as MACRO_NAME in a new
            // MACRO_PROGRAMS set; the incoming set itself is not passed on.
            string szScriptType = set.GetString(0);
            HncParameterSetModule.HncParameterSet newSet= new HncParameterSetModule.HncParameterSet((int)HslModule.Define.ParameterId.MACRO_PROGRAMS);
            newSet.SetString((int)HslModule.Define.ParameterId.MACRO_NAME, szScriptType);
            return  base.OnExecute(newSet);
            
        }
    }
}

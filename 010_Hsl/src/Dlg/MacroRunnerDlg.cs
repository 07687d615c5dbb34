using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Office.Dlg;

namespace Hsl.Dlg
{
	/// <summary>
	/// Macro list dialog. Listing, checking, editing and deleting macros go out through the events
	/// the actor handles.
	/// </summary>
	internal class MacroRunnerDlg : ParameterSetDlg
	{
		public event Func<int> GetScriptType;
		public event Func<string, bool> MacroExists;
		public event Func<List<string>, bool> GetVBAList;
		public event Func<string, bool> DeleteMacro;
		public event Func<bool> SendScriptEditorDeleteMacro;
		public event Func<string, bool> RunMacroEdit;

		public MacroRunnerDlg(Engine engine)
			: base(engine, "hshow_macro_runner_dlg.xml")
		{
		}
	}
}

// Stand-in for the vendor framework's OfficeFramework.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    // The framework site the app hands its engine module (HslAppProxy.CreateInstance).
    public class OfficeFramework : Hnc.Controls.Framework, HncOfficeModule.IOfficeFrameworkSiteCli
    {
        public virtual bool RunMathEditor(MathEditor.CMathDataSet managedSet, IntPtr hParent) { return false; }
        public virtual bool Run(int actionId, IntPtr? marker) { return false; }
        public virtual bool GetDefault(int actionId, ref HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker) { return false; }
        public virtual int Modify(int actionId, ref HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker) { return 0; }
        public virtual bool Execute(int actionId, HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker) { return false; }
        protected virtual ParameterSetDlg OnCreateDlg(string key, HncParameterSetModule.HncParameterSet engineSet) { return null; }
        protected virtual IParameterSetConverter OnGetParameterSetConverter(string key) { return null; }
        protected virtual void OnUpdateDlgSet(string key, HncParameterSetModule.HncParameterSet set) { }
        // What the engine calls to show a framework dialog by key: the dialog, its converter and the set update.
        public ParameterSetDlg CreateDlg(string key, HncParameterSetModule.HncParameterSet engineSet) { return OnCreateDlg(key, engineSet); }
        public IParameterSetConverter GetParameterSetConverter(string key) { return OnGetParameterSetConverter(key); }
        public void UpdateDlgSet(string key, HncParameterSetModule.HncParameterSet set) { OnUpdateDlgSet(key, set); }
    }
}

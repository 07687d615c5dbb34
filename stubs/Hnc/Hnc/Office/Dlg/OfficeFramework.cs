// Stand-in for the vendor framework's OfficeFramework.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class OfficeFramework : Hnc.Controls.Framework
    {
        public virtual bool RunMathEditor(MathEditor.CMathDataSet managedSet, IntPtr hParent) { return false; }
        public virtual bool Run(int actionId, IntPtr? marker) { return false; }
        public virtual bool GetDefault(int actionId, ref HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker) { return false; }
        public virtual int Modify(int actionId, ref HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker) { return 0; }
        public virtual bool Execute(int actionId, HncParameterSetModule.HncParameterSet engineSet, IntPtr? marker) { return false; }
    }
}

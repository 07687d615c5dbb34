// Stand-in for the vendor framework's OfficeDlgControlEngine.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class OfficeDlgControlEngine : Hnc.Office.Controls.OfficeControlEngine
    {
        public OfficeDlgControlEngine(Hnc.Controls.Framework framework) : base(framework) { }
        public OfficeDlgControlEngine(Hnc.Controls.Framework framework, bool useSpaceConfig, bool useAutoSave, bool useRecent) : this(framework) { }
    }
}

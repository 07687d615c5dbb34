// Stand-in for the native base module's InsertOLEDlg: the system's insert-object dialog; no OLE servers are registered here, so nothing is chosen.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public class InsertOLEDlg : IDisposable
    {
        public InsertOLEDlg(IntPtr owner) { Owner = owner; }

        public IntPtr Owner { get; private set; }
        public List<Guid> ExcludedClassIds { get; } = new List<Guid>();
        public OLEInfo SelectedOLEInfo { get; private set; }
        public void SetClassIdExclude(List<Guid> classIds) { ExcludedClassIds.AddRange(classIds); }
        public bool ShowDialog() { return SelectedOLEInfo != null; }
        public void Dispose() { }
    }
}

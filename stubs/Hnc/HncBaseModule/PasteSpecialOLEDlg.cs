// Stand-in for the native base module's PasteSpecialOLEDlg: the system's paste-special dialog listing the formats added to it; nothing is chosen here.
using System;
using System.Collections.Generic;

namespace HncBaseModule
{
    public class PasteSpecialOLEDlg : IDisposable
    {
        public PasteSpecialOLEDlg(IntPtr owner) { Owner = owner; }

        public IntPtr Owner { get; private set; }
        public string Caption { get; private set; }
        public List<KeyValuePair<int, string>> Formats { get; } = new List<KeyValuePair<int, string>>();
        public OLEInfo SelectedOLEInfo { get; private set; }
        public void AddFormat(int format, int medium, string text, bool isOleObject, bool isLink) { Formats.Add(new KeyValuePair<int, string>(format, text)); }
        public void SetCaption(string caption) { Caption = caption; }
        public bool ShowDialog() { return SelectedOLEInfo != null; }
        public void Dispose() { }
    }
}

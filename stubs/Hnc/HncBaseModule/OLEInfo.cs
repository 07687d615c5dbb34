// Stand-in for the native base module's OLEInfo: the object an OLE insert or paste-special dialog chose.
using System;

namespace HncBaseModule
{
    public class OLEInfo
    {
        public Guid GUID { get; set; }
        public int SelectedType { get; set; }
        public int ClipboardFormat { get; set; }
        public int DrawAspect { get; set; }
        public string FilePath { get; set; }
        public string IconPath { get; set; }
        public int IconMM { get; set; }
        public int IconWidth { get; set; }
        public int IconHeight { get; set; }
    }
}

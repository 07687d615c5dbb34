// Stand-in for the vendor framework's SkinManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class SkinManager
    {
        public bool IsInitialized { get; private set; }
        public void InitInternal_NoFrame() { IsInitialized = true; }
        public System.Windows.ResourceDictionary Dic { get; } = new System.Windows.ResourceDictionary();
        public Hnc.Controls.Image GetImage(string arg0) { return default(Hnc.Controls.Image); }
    }
}

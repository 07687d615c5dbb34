// Stand-in for the vendor framework's OfficeControlEngine.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Controls
{
    public class OfficeControlEngine : Hnc.Controls.Engine
    {
        public OfficeControlEngine(Hnc.Controls.Framework framework) { Framework = framework; }
        public OfficeControlEngine(bool useSkin, bool useString, bool useImage, bool useContextMenu, bool useWorkspace = false, bool useRecent = false) { if (useContextMenu) ContextMenuManager = new Hnc.Controls.Manager.ContextMenuManager(this); }
        public Hnc.Office.Controls.Manager.HncSpaceConfigManager HncSpaceConfigManager { get; set; }
        public CultureFontManager CultureFontManager { get; set; } = new CultureFontManager();
        public FontListInfoManager FontListInfoManager { get; set; } = new FontListInfoManager();
    }
}

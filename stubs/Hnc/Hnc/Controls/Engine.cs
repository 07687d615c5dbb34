// Stand-in for the vendor framework's Engine.
using System;
using System.Collections.Generic;

namespace Hnc.Controls
{
    public class Engine
    {
        public Engine() { }
        public Hnc.Controls.Manager.ContextMenuManager ContextMenuManager { get; set; }
        public Hnc.Controls.Manager.ActorManager ActorManager { get; set; } = new Hnc.Controls.Manager.ActorManager();
        public Hnc.Controls.Manager.UpdaterManager UpdaterManager { get; set; } = new Hnc.Controls.Manager.UpdaterManager();
        public Hnc.Controls.Manager.StringManager StringManager { get; set; } = new Hnc.Controls.Manager.StringManager();
        public Hnc.Controls.Manager.PathManager PathManager { get; set; } = new Hnc.Controls.Manager.PathManager();
        public Hnc.Controls.Manager.ImageManager ImageManager { get; set; } = new Hnc.Controls.Manager.ImageManager();
        public Hnc.Controls.Manager.SkinManager SkinManager { get; set; } = new Hnc.Controls.Manager.SkinManager();
        private Hnc.Controls.Manager.RecentManager recentManager;
        // A recent manager keeps its data in the engine's ini store, saved under the user's application-data folder.
        public Hnc.Controls.Manager.RecentManager RecentManager
        {
            get { return recentManager; }
            set
            {
                recentManager = value;
                if (value != null && value.PathManager == null)
                    value.PathManager = PathManager;
                if (value != null && value.IniManager == null)
                    value.IniManager = new Hnc.Office.Util.IniManager(value.PathManager.AppDataUserAppDir, true);
            }
        }
        public Hnc.Controls.Manager.DlgManager DlgManager { get; set; } = new Hnc.Controls.Manager.DlgManager();
        public Hnc.Controls.Manager.WorkspaceManager WorkspaceManager { get; set; } = new Hnc.Controls.Manager.WorkspaceManager();
        private Hnc.Controls.Framework framework;
        public Hnc.Controls.Framework Framework { get { return framework; } set { framework = value; if (value != null) value.Engine = this; } }
        public Hnc.Controls.IFrameSite FrameSite { get; set; }
        public Hnc.Controls.Manager.LogManager LogManager { get; set; } = new Hnc.Controls.Manager.LogManager();
        public Hnc.Controls.UnitType DefaultUnit { get; set; }
        public Hnc.Controls.Manager.SmartTagManager SmartTagManager { get; set; } = new Hnc.Controls.Manager.SmartTagManager();
        public bool IsShowAdView { get; set; }
    }
}

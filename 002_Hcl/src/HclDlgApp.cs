/*
 * Keeps one lazily created application object for the dialog side and routes access to the frame
 * engine's managers through it. Setting FrameEngine stores the engine, builds a new HclDlgFactory
 * over its ControlEngine, and starts EditExt with an office edit site. The static properties read
 * Instance.FrameEngine on each access, so they throw NullReferenceException until FrameEngine has
 * been assigned. CreateDlg builds dialogs and hands HclParameterSetDlg instances the marker passed
 * in.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Frame.Loader;
using Hnc.Frame;
using Hcl.Dialog;
using HclAppModule;

namespace Hcl
{
    public sealed class HclDlgApp
    {
        /// <summary>
        /// Created on the first read. The private constructor sets AppProperty but leaves
        /// FrameEngine null.
        /// </summary>
        public static HclDlgApp Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = new HclDlgApp();
                }
                return s_Instance;
            }
        }

        public FrameEngine FrameEngine
        {
            get { return frameEngine; }
            // Each assignment replaces DlgFactory and starts EditExt again. A null value is stored
            // first and then throws at frameEngine.ControlEngine.
            set 
            { 
                frameEngine = value;
                DlgFactory = new HclDlgFactory(frameEngine.ControlEngine);

                Hnc.Controls.Manager.EditExt.Instance.Start(frameEngine.ControlEngine, new Hnc.Office.Dlg.OfficeEditExtSite(frameEngine.ControlEngine));
            }
        }

        public IDocumentsManager DocumentsManager { get; set; }

        public DlgFactory DlgFactory { get; private set; }

        public HclAppProperty AppProperty { get; private set; }

        /// <summary>
        /// Only settable from outside; CurrentMarker is its sole reader.
        /// </summary>
        public ICurrentMakerGetter CurrentMakerGetter { private get; set; }

        public static CommandManager CommandManager
        {
            get { return Instance.FrameEngine.CommandManager; }
        }

        public static UxXmlLoader UxXmlLoader
        {
            get { return Instance.FrameEngine.UxXmlLoader; }
        }

        public static FrameManager FrameManager
        {
            get { return Instance.FrameEngine.FrameManager; }
        }

        public static DataSourceManager DataSourceManager
        {
            get { return Instance.FrameEngine.DataSourceManager; }
        }

        public static Engine ControlEngine
        {
            get { return Instance.FrameEngine.ControlEngine; }
        }

        /// <summary>
        /// The as casts here and in RecentManager return null rather than throwing when the engine
        /// holds a different type.
        /// </summary>
        public static OfficeFramework Framework
        {
            get { return Instance.FrameEngine.ControlEngine.Framework as OfficeFramework; }
        }

        public static Hnc.Controls.Manager.ContextMenuManager ContextMenuManager
        {
            get { return Instance.FrameEngine.ControlEngine.ContextMenuManager; }
        }

        public static Hnc.Controls.Manager.ActorManager ActorManager
        {
            get { return Instance.FrameEngine.ControlEngine.ActorManager; }
        }

        public static Hnc.Controls.Manager.UpdaterManager UpdaterManager
        {
            get { return Instance.FrameEngine.ControlEngine.UpdaterManager; }
        }

        public static Hnc.Controls.Manager.StringManager StringManager
        {
            get { return Instance.FrameEngine.ControlEngine.StringManager; }
        }

        public static Hnc.Controls.Manager.PathManager PathManager
        {
            get { return Instance.FrameEngine.ControlEngine.PathManager; }
        }

        public static Hnc.Controls.Manager.ImageManager ImageManager
        {
            get { return Instance.FrameEngine.ControlEngine.ImageManager; }
        }

        public static Hnc.Controls.Manager.SkinManager SkinManager
        {
            get { return Instance.FrameEngine.ControlEngine.SkinManager; }
        }

        public static Hnc.Office.Util.OfficeRecentManager RecentManager
        {
            get { return Instance.FrameEngine.ControlEngine.RecentManager as Hnc.Office.Util.OfficeRecentManager; }
        }

        /// <summary>
        /// Null until CurrentMakerGetter is set; after that, whatever the getter returns.
        /// </summary>
        public static HclMarker CurrentMarker
        {
            get
            {
                if (Instance.CurrentMakerGetter != null)
                {
                    return Instance.CurrentMakerGetter.GetCurrentMarker();
                }
                return null;
            }
        }

        /// <summary>
        /// "SpellingDlg" is built from the frame engine instead of through DlgFactory; any other
        /// name goes to the factory and may come back null. The marker, even a null one, is set
        /// only on HclParameterSetDlg results, and other dialogs ignore it.
        /// </summary>
        public static ParameterSetDlg CreateDlg(string dlgName, HclMarker marker)
        {
            ParameterSetDlg dlg;
            switch (dlgName)
            {
                case "SpellingDlg":
                    dlg = new SpellingDlg(Instance.FrameEngine);
                    break;
                default:
                    dlg = Instance.DlgFactory.Create(dlgName);
                    break;
            }

            if (dlg != null && dlg is HclParameterSetDlg)
            {
                (dlg as HclParameterSetDlg).Marker = marker;
            }

            return dlg;
        }

        private HclDlgApp()
        {
            AppProperty = new HclAppProperty();
        }

        private static HclDlgApp s_Instance;
        private FrameEngine frameEngine;
    }
}

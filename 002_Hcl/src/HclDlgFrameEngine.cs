/*
 * Sets up a frame engine for the dialog process with this product's commands, control engine,
 * menus, loaders and function lists. InitHclDlgFrameEngine installs the command factory and
 * manager, then creates the control engine with HclContextMenuManager and HclActorFactory.
 * InitHclDlgFrameEngineEx and Init both read ControlEngine, so they belong after that call. Init
 * runs the base setup, registers seven special UX XML node loaders and the context-menu factory,
 * and fills the data-source manager with the insert-function lists.
 */
using Hcl.Actor;
using Hcl.Widgets;
using Hcl.Controls;
using Hnc.Controls;
using Hnc.Controls.Manager;
using Hnc.Frame;
using Hnc.Frame.Loader;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hnc.Office.Controls;

namespace Hcl
{
    public class HclDlgFrameEngine : FrameEngine
    {
        public HclDlgFrameEngine()
            : base(false)
        {
        }

        public void InitHclDlgFrameEngine()
        {
            base.CommandManager.CommandFactory = new HclCommandFactory();
            base.CommandManager.AppCommandManager = new HclCommandManager();

            base.ControlEngine = new OfficeDlgControlEngine(new HclOfficeFramework(), false, false, false);
            base.ControlEngine.ContextMenuManager = new HclContextMenuManager(base.ControlEngine);
            base.ControlEngine.ActorManager.ActorFactory = new Hcl.Actor.HclActorFactory();
        }

        public void InitHclDlgFrameEngineEx()
        {
            base.ControlEngine.RecentManager = new OfficeRecentManager();
            base.ControlEngine.ActorManager.MarkerSetter = new HclDlgMarkerSetter();
        }

        /// <summary>
        /// Returns a fresh engine on which neither init method has run.
        /// </summary>
        public override FrameEngine Create()
        {
            return new HclDlgFrameEngine();
        }

        public override bool Init(string productName, string versionName, string appName, string uxXmlName = null, string skinName = null, string cultureName = null, string helpMainUrl = null)
        {
            // The result of base.Init is ignored; this method returns true in every case.
            base.Init(productName, versionName, appName, uxXmlName, skinName, cultureName, helpMainUrl);

            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "PickRangePanel", new PickRangePanelLoader(this));
            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "MarginPreview", new MarginPreviewLoader(this));
            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "CellBorderPreview", new CellBorderPreviewLoader(this));
            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "HclFontPreview", new HclFontPreviewLoader(this));
            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "PatternPreview", new PatternPreviewLoader(this));
            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "DefinedNameList", new DefinedNameListLoader(this));
            base.UxXmlLoader.Register(UxXmlLoader.NodeType.Special, "HclRichEdit", new HclRichEditLoader(this));

            // Gives the filter-menu ids mapped by HclContextMenuManager their
            // HclContextMenuFactory menus.
            base.ControlEngine.ContextMenuManager.RegisterFactory( new Controls.HclContextMenuFactory( base.ControlEngine ) );
            Hnc.Office.Controls.LoaderRegister.Register(this);
            RegisterFunctionLists(base.DataSourceManager, base.ControlEngine);

            return true;
        }

        /// <summary>
        /// The lists the insert-function dialog reads: its categories (recent, all, then the groups) and the functions
        /// of each group, from the engine's function catalogue.
        /// </summary>
        private static void RegisterFunctionLists(DataSourceManager dataSourceManager, Engine engine)
        {
            // Position i pairs each list name with catalogue group i, for both its category label
            // and its function names. For example, i = 0 gives IDD_FinanceFunction the names from
            // GetFunctionNames(0). The catalogue's group order has to match this array, and the
            // catalogue must hold at least eleven groups.
            string[] groupLists = { "IDD_FinanceFunction", "IDD_StringFunction", "IDD_SearchFunction", "IDD_LogicalFunction",
                "IDD_DateTimeFunction", "IDD_MathFunction", "IDD_TrigonometricFunction", "IDD_StatisticFunction",
                "IDD_InformationFunction", "IDD_ScienceFunction", "IDD_DatabaseFunction" };
            HclAppModule.HclEngineProxy catalogue = HclAppModule.HclEngineProxy.GetInstance();
            DataSource categories = new DataSource(engine) { Name = "IDD_FunctionClassification" };
            categories.Add(new Data(engine.StringManager.GetString("IDS_RecentlyUsedFunction")));
            categories.Add(new Data(engine.StringManager.GetString("IDS_AllFunction")));
            for (int i = 0; i < groupLists.Length; i++)
            {
                categories.Add(new Data(catalogue.GetFunctionGroupNames()[i]));
                DataSource functions = new DataSource(engine) { Name = groupLists[i] };
                foreach (string name in catalogue.GetFunctionNames(i))
                {
                    functions.Add(new Data(name));
                }
                dataSourceManager.Add(functions);
            }
            // Added last, after all eleven function lists.
            dataSourceManager.Add(categories);
        }
    }
}

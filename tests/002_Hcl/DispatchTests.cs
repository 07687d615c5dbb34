using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Hcl;
using Hcl.Actor;
using Hcl.Define;
using HclAppModule;
using Hnc.Controls.Manager;
using Hnc.Frame;
using Xunit;

namespace Suite.Tests.Hcl
{
    /// <summary>
    /// The engine's action id reaches its actor through the command manager, command factory,
    /// actor factory and marker setter that HclDlgFrameEngine wires together.
    /// </summary>
    public class DispatchTests
    {
        private static CommandManager Commands()
        {
            return new CommandManager { CommandFactory = new HclCommandFactory(), AppCommandManager = new HclCommandManager() };
        }

        // The marker setter is left out: its dialog overloads need WPF, absent under Mono.
        private static ActorManager Actors()
        {
            return new ActorManager { ActorFactory = new HclActorFactory() };
        }

        [Fact]
        public void ActionIdRunsItsActorOnTheEngine()
        {
            HclCommand command = Commands().GetCommand(AID.HCLAID_TOOL_MACRO_RECORD_STOP) as HclCommand;
            int before = HclActionManager.GetInstance().ExecutedActions.Count;

            Assert.True(Actors().Run(command, null));
            Assert.Equal(AID.HCLAID_TOOL_MACRO_RECORD_STOP, HclActionManager.GetInstance().ExecutedActions[before]);
        }

        [Fact]
        public void DialogCommandsGetTheirActorAndDialog()
        {
            HclCommand sort = Commands().GetCommand(AID.HCLAID_DATA_SORT) as HclCommand;
            Assert.Equal("DataSortDlg", sort.DlgName);
            Assert.Equal("DataSortDlgActor", new HclActorFactory().Create(sort).GetType().Name);
            // A dialog command without its own actor class gets the plain dialog actor.
            Assert.Equal(typeof(HclDlgActor), new HclActorFactory().Create(Commands().GetCommand(AID.HCLAID_INSERT_HYPERLINK)).GetType());
            Assert.Null(Commands().GetCommand(1));
        }

        [Fact]
        public void SheetProtectionWithoutPasswordIsRemovedWithoutDialog()
        {
            var marker = new HclMarker(new IntPtr(0x202));
            marker.GetDocProxy().SetEnableSheetProtection(true);
            Hnc.Controls.Command command = Commands().GetCommand(AID.HCLAID_TOOL_PROTECT_SHEET);
            var actor = Actors().Create(command, null);
            ((IHclActor)actor).Marker = marker;

            Assert.True(actor.Run(new Hnc.Controls.RunEventArgs(command, marker)));
            Assert.False(marker.GetDocProxy().GetEnableSheetProtection());
        }

        private sealed class CurrentMarker : ICurrentMakerGetter
        {
            public HclMarker Marker;
            public HclMarker GetCurrentMarker() { return Marker; }
        }

        // The sheet's context menus: a menu item runs its command as the layout binds it, with no marker.
        private static XElement Menus()
        {
            return XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", "hcell_contextmenu.xml")).Root;
        }

        private static XElement MenuItem(string menuId, string itemId)
        {
            return Menus().Elements().Single(m => (string)m.Attribute("Id") == menuId).Elements().Single(i => (string)i.Attribute("Id") == itemId);
        }

        [Fact]
        public void ContextMenuItemRunsOnTheCurrentCell()
        {
            var marker = new HclMarker(new IntPtr(0x203));
            marker.GetDocProxy().SetEnableSheetProtection(true);
            HclDlgApp.Instance.CurrentMakerGetter = new CurrentMarker { Marker = marker };
            try
            {
                Hnc.Controls.Command command = Commands().GetCommand((string)MenuItem("IDC_SheetTabList", "IDC_ProtectSheet").Attribute("Command"));
                Assert.True(Actors().Run(new Hnc.Controls.RunEventArgs(command)));
                Assert.False(marker.GetDocProxy().GetEnableSheetProtection());
            }
            finally
            {
                HclDlgApp.Instance.CurrentMakerGetter = null;
            }
        }

        [Fact]
        public void ContextMenuItemWhoseIdIsAnActionRunsThatAction()
        {
            // Every menu type the engine asks for has its menu, and every item with a command has an actor.
            var manager = new HclContextMenuManager(null);
            foreach (CONTEXTMENUTYPE type in Enum.GetValues(typeof(CONTEXTMENUTYPE)))
            {
                string menuId = manager.GetMenuId((int)type);
                Assert.True(string.IsNullOrEmpty(menuId) || Menus().Elements().Any(m => (string)m.Attribute("Id") == menuId), menuId);
            }
            foreach (XElement item in Menus().Elements().SelectMany(m => m.Elements("Button")).Where(i => i.Attribute("Command") != null))
                Assert.True(new HclActorFactory().Create(Commands().GetCommand((string)item.Attribute("Command"))) != null, (string)item.Attribute("Id"));

            HclCommand remove = Commands().GetCommand((string)MenuItem("IDC_CellContents", "HCLAID_HYPERLINK_REMOVE").Attribute("Command")) as HclCommand;
            int before = HclActionManager.GetInstance().ExecutedActions.Count;
            Assert.True(Actors().Run(remove, null));
            Assert.Equal(AID.HCLAID_HYPERLINK_REMOVE, HclActionManager.GetInstance().ExecutedActions[before]);
        }
    }
}

using Hnc.Frame;
using Hsl;
using Hsl.Define;
using HslAppModule;
using Xunit;

namespace Suite.Tests.Hsl
{
    /// <summary>The command table: a command's action id, parameter set and dialog (HslCommandFactory), and the command of an engine action id (HslCommandManager).</summary>
    public class HslCommandTableTests
    {
        [Fact]
        public void CommandCarriesItsActionSetAndDialogAndTheActionNamesItBack()
        {
            HslCommand open = (HslCommand)new HslCommandFactory().Create("OpenDlg");
            HslCommand font = (HslCommand)new HslCommandFactory().Create("FontParaDlg");

            Assert.Equal(HslAID.HSLAID_OPEN_DOCUMENT, open.ActionId);
            Assert.Equal(HslActSetID.HSLSETID_PATH_INFO, open.ParameterSetId);
            Assert.Equal("FontParaDlg", font.DlgName);
            Assert.Equal("OpenDlg", new HslCommandManager().GetCommandName(HslAID.HSLAID_OPEN_DOCUMENT));
            // The engine builds the action's set from the same table, so the actor gets a set to fill.
            Assert.True(HslActionManager.GetInstance().HasParam(open.ActionId));
            Assert.Equal(open.ParameterSetId, HslActionManager.GetInstance().CreateAction(null, open.ActionId).GetSetId());
            Assert.False(HslActionManager.GetInstance().HasParam(HslAID.HSLAID_NEW_DOCUMENT));
        }

        [Fact]
        public void EngineActionIdResolvesToItsCommandAndUnknownIdsToNone()
        {
            // Joined as HslFrameEngine joins them; HslOfficeFramework.Run(actionId) hands the command to the actor manager.
            CommandManager manager = new CommandManager { CommandFactory = new HslCommandFactory(), AppCommandManager = new HslCommandManager() };

            HslCommand save = (HslCommand)manager.GetCommand(HslAID.HSLAID_SAVE_DOCUMENT);
            HslCommand showFirst = (HslCommand)manager.GetCommand(HslAID.HSLAID_RUN_SHOW);

            Assert.Equal("Save", save.Name);
            // A command with an updater and no actor keeps its action for the framework's plain actor to run.
            Assert.Equal("ShowFirst", showFirst.Name);
            Assert.Equal(HslAID.HSLAID_RUN_SHOW, showFirst.ActionId);
            Assert.Null(manager.GetCommand(HslAID.HSLAID_TESTACTION_END + 1));
        }
    }
}

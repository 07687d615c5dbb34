using System;
using System.Linq;
using Hcl;
using Hcl.Actor;
using Hcl.Actor.Data;
using Hcl.Actor.Insert;
using Hcl.Actor.Tool;
using Hcl.Define;
using Hcl.Dialog;
using HclAppModule;
using HclEngineWrapper100;
using Hnc.Controls;
using Hnc.Frame;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Xunit;

namespace Suite.Tests.Hcl
{
    /// <summary>
    /// The jobs reached through the engine's action ids: each from the defaults the engine gives to the set handed back.
    /// </summary>
    public class JobTests
    {
        private static HclCommand Command(int actionId)
        {
            var commands = new CommandManager { CommandFactory = new HclCommandFactory(), AppCommandManager = new HclCommandManager() };
            return commands.GetCommand(actionId) as HclCommand;
        }

        [Fact]
        public void EveryActorIsReachedByItsActionId()
        {
            // The commands no action id of AID.cs fits.
            string[] withoutId = { "ConditionFormatDXFFormatDlgActor", "HeaderFooterFontSetupDlgActor", "ConfigInternetFolderDlgActor",
                "HIMKeyboardViewOptionDlgActor", "RotateAltLeftActor", "RotateAltRightActor", "ConvertChartActor", "ChangeChartRowColActor",
                "ChartTitleCenteredOverlayActor", "ChartDataLabelNoneActor", "ChartDataLabelShowActor" };
            Type[] types;
            try { types = typeof(HclActorFactory).Assembly.GetTypes(); }
            catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types; }
            var actors = types
                .Where(t => t != null && t.Name.EndsWith("Actor") && typeof(IActor).IsAssignableFrom(t) && !t.IsAbstract)
                .Where(t => t != typeof(HclActor) && t != typeof(HclParamActor) && t != typeof(HclDlgActor) && t.Name != "ShowCellFormatDlgActor")
                .Where(t => !withoutId.Contains(t.Name) && !t.Name.Contains("Axis") && !t.Name.Contains("Grid"));
            foreach (Type type in actors)
            {
                HclCommandManager.Entry entry;
                Assert.True(HclCommandManager.TryGetEntry(type.Name.Substring(0, type.Name.Length - 5), out entry), type.Name);
                HclCommand command = Command(entry.ActionId);
                Assert.True(command != null, type.Name);
                Assert.Equal(type, new HclActorFactory().Create(command).GetType());
            }
            Assert.Equal("OptionCustomDlg", Command(AID.HCLAID_TOOL_OPTION_USERDEFINED).DlgName);
            Assert.Equal("DataFilterCustomDlg", Command(AID.HCLAID_DATA_FILTER_CUSTOM).DlgName);
            Assert.Equal("ChartDataSelectionDlg", Command(AID.HSLAID_CHANGE_DATA_CHART).DlgName);
        }

        [Fact]
        public void SortRangeAndKeysRoundTripBetweenEngineAndDialog()
        {
            var marker = new HclMarker(new IntPtr(0x401));
            marker.GetDocProxy().Selection = "B2:D6";
            marker.GetDocProxy().SetCellText(2, 2, "Name");
            var engineSet = new HncParameterSet(0);
            Assert.True(HclActionManager.GetInstance().GetDefault(marker, AID.HCLAID_DATA_SORT, engineSet));

            var converter = (IParameterSetConverter)HclTestUtil.Call(new DataSortDlgActor(), "OnCreateParameterSetConverter");
            HncParameterSet dlgSet = converter.ToDlgSet(engineSet);
            // The dialog reads the range from its own items.
            Assert.Equal(2, dlgSet.GetInt((int)DataSortDlg.ItemId.ID_RangeRow_1));
            Assert.Equal(6, dlgSet.GetInt((int)DataSortDlg.ItemId.ID_RangeRow_2));
            Assert.Equal(2, dlgSet.GetInt((int)DataSortDlg.ItemId.ID_RangeCol_1));
            Assert.Equal(4, dlgSet.GetInt((int)DataSortDlg.ItemId.ID_RangeCol_2));
            Assert.Equal(1, dlgSet.GetInt((int)DataSortDlg.ItemId.ID_HasHeaderRow));
            Assert.Equal("C", dlgSet.GetItemArray((int)DataSortDlg.ItemId.ID_ColHeaderString).GetString(1));

            // The keys the dialog chooses reach the engine's key array.
            var keys = new HncParameterArray(0);
            keys.SetInt(0, 5, -2);
            dlgSet.SetItemArray((int)DataSortDlg.ItemId.ID_KeyColumns, keys);
            dlgSet.SetInt((int)DataSortDlg.ItemId.ID_RangeRow_1, 4, 3);
            HncParameterSet back = converter.ToEngineSet(dlgSet);
            Assert.Equal(-2, back.GetItemArray((int)DATA_CALPARA.ICPID_DataSortDlgColSelDataArray).GetInt(0));
            Assert.Equal(3, back.GetInt((int)DATA_CALPARA.ICPID_DataSortDlgA1Row));
        }

        [Fact]
        public void DefinedNameIsKeptAndFoundByTheApplyDialog()
        {
            var marker = new HclMarker(new IntPtr(0x402));
            var actor = new DefineDefinedNameDlgActor { Marker = marker };
            var dlgSet = new HncParameterSet(0);
            dlgSet.SetString((int)DefineDefinedNameDlg.ItemId.IDC_DefinedName, "Total");
            dlgSet.SetInt((int)DefineDefinedNameDlg.ItemId.IDC_DefinedNameRange, 4, -1);
            dlgSet.SetString((int)DefineDefinedNameDlg.ItemId.IDC_ReferenceField, "Sheet1!$A$1:$A$4");

            Assert.Equal(0, (int)HclTestUtil.Call(actor, "ValidDefinedName", "Total"));
            Assert.True((bool)HclTestUtil.Call(actor, "InsertDefineName", dlgSet));
            Assert.Equal(0x7A, (int)HclTestUtil.Call(actor, "ValidDefinedName", "Total"));
            Assert.Equal(0x1F, (int)HclTestUtil.Call(actor, "ValidDefinedName", "B7"));
            // Asked for in the first sheet, the workbook's name is found, so a sheet-level name may take it.
            int index = (int)HclTestUtil.Call(actor, "GetNameNum", "Total", 0);
            var nameSet = new HncParameterSet(1072);
            Assert.True((bool)HclTestUtil.Call(actor, "GetName", index, nameSet));
            Assert.Equal(0u, nameSet.GetUInt(0x4002));

            // The apply dialog lists it and finds it again from its set.
            var applySet = new HncParameterSet(0);
            HclActionManager.GetInstance().GetDefault(marker, AID.HCLAID_APPLY_NAME_DEFINE, applySet);
            Assert.Equal("Total", applySet.GetItemArray((int)ApplyDefinedNameDlg.ItemId.ID_NameArray).GetString(0));
            Assert.Equal(index, marker.GetDocProxy().FindName(nameSet.GetString(16385), nameSet.GetUInt(16386)));
        }

        [Fact]
        public void UserDefinedListIsReadFromTheRange()
        {
            var marker = new HclMarker(new IntPtr(0x403));
            marker.GetDocProxy().SetCellText(1, 1, "low");
            marker.GetDocProxy().SetCellText(3, 1, "high");
            var actor = new GetToolOptionUserDefineListDlgActor { Marker = marker };
            var list = new HncParameterArray(0);

            actor.GetUserDefineList(Command(AID.HCLAID_TOOL_OPTION_USERDEFINE_GET_LIST), "$A$1:$A$3", list);
            Assert.Equal(new[] { "low", "high" }, Enumerable.Range(0, list.GetCount()).Select(list.GetString));
        }

        [Fact]
        public void FunctionWizardRecentListComesFromTheDocument()
        {
            var marker = new HclMarker(new IntPtr(0x404));
            var inserted = new HncParameterSet(0);
            inserted.SetString(16386, "SUM");
            marker.GetDocProxy().InsertFunction(inserted);
            var set = new HncParameterSet(0);
            HclTestUtil.Call(new FunctionDlgActor { Marker = marker }, "LoadRecentFuncList", set);
            Assert.Equal("SUM", set.GetItemArray(16396).GetString(0));
        }
    }
}

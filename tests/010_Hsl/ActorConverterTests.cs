using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using Xunit;
using HslActorUtil = Hsl.Actor.HslActorUtil;
using HslDef = Hsl.Define.HslDef;
using Item = Hsl.Dlg.ConfigDlg.ItemId;
using LinkItem = Hsl.Actor.HslDlgActor.HslDlgPara;
using PdfItem = Hsl.Dlg.SavePDFOptionDlg.DlgSet;
using Zoom = HncReservedParameterEnum;
using HtmlItem = Hsl.SaveHtmlActor.SaveHtmlOptionDlgItem;

namespace Suite.Tests.HslActors
{
    /// <summary>The dialog set &lt;-&gt; engine set converters of the command actors, and the actors' unit conversion.</summary>
    public class ActorConverterTests
    {
        // The converters are private classes nested in their actors, built as OnCreateParameterSetConverter builds them.
        private static IParameterSetConverter Converter(System.Type actor, string name, int engineSetId)
        {
            System.Type type = actor.GetNestedType(name, BindingFlags.NonPublic);
            return (IParameterSetConverter)Activator.CreateInstance(type, 0, engineSetId);
        }

        private static IParameterSetConverter SavePdf()
        {
            return Converter(typeof(global::Hsl.Actor.File.SavePDFSettingDlgActor), "SavePDFSettingDlgParameterSetConvert", 77);
        }

        [Fact]
        public void SavePdfChoicesIncludingSecurityReachTheEngineAndComeBack()
        {
            HncParameterSet dlgSet = new HncParameterSet(0);
            dlgSet.SetUInt((int)PdfItem.BSecurMethod, 8, 2u);
            dlgSet.SetUInt((int)PdfItem.BEncryType, 8, 1u);
            dlgSet.SetString((int)PdfItem.ItemPassword, "pw");

            HncParameterSet engineSet = SavePdf().ToEngineSet(dlgSet);
            HncParameterSet back = SavePdf().ToDlgSet(engineSet);

            Assert.Equal(77, engineSet.GetSetID());
            Assert.Equal(2u, back.GetUInt((int)PdfItem.BSecurMethod));
            Assert.Equal(1u, back.GetUInt((int)PdfItem.BEncryType));
            Assert.Equal("pw", back.GetString((int)PdfItem.ItemPassword));
            Assert.False(back.ItemExist((int)PdfItem.UNumber));
        }

        [Fact]
        public void SavePdfWithoutPublishSetOpensWithDialogDefaults()
        {
            Assert.Equal(0, SavePdf().ToDlgSet(new HncParameterSet(77)).GetItemCount());
        }

        [Fact]
        public void SectionRenameSendsOnlyTheName()
        {
            IParameterSetConverter converter = Converter(typeof(global::Hsl.Actor.Edit.SectionRenameDlgActor), "SectionRenameDlgParameterSetConvert", 5);
            HncParameterSet engineSet = new HncParameterSet(5);
            engineSet.SetString(0x4000, "Intro");
            engineSet.SetItemArray(0x4001, new HncParameterArray(2));

            HncParameterSet dlgSet = converter.ToDlgSet(engineSet);
            Assert.Equal("Intro", dlgSet.GetString(0));
            dlgSet.SetString(0, "Outro");
            HncParameterSet result = converter.ToEngineSet(dlgSet);

            Assert.Equal("Outro", result.GetString(0x4000));
            Assert.False(result.ItemExist(0x4001));
        }

        private static IParameterSetConverter ZoomConverter()
        {
            return Converter(typeof(global::Hsl.Actor.View.ZoomDlgActor), "ZoomDlgParameterSetConverter", 9);
        }

        [Fact]
        public void ZoomFitPageSelectsTheFitEntryAndGoesBackAsFit()
        {
            HncParameterSet engineSet = new HncParameterSet(9);
            engineSet.SetUInt(HncParameterId.VIEW_ZOOM_MODE, (uint)Zoom.VIEW_ZOOM_MODE_TYPE_FIT);
            engineSet.SetUInt(HncParameterId.VIEW_ZOOM_RATIO, 75u);

            HncParameterSet dlgSet = ZoomConverter().ToDlgSet(engineSet);
            HncParameterSet back = ZoomConverter().ToEngineSet(dlgSet);

            Assert.Equal((uint)Zoom.VT_UINT_ENUM_1, dlgSet.GetUInt(2));
            Assert.Equal((uint)Zoom.VT_UINT_ENUM_6, dlgSet.GetUInt(0));
            Assert.Equal(0u, dlgSet.GetUInt(4));
            Assert.Equal((uint)Zoom.VIEW_ZOOM_MODE_TYPE_FIT, back.GetUInt(HncParameterId.VIEW_ZOOM_MODE));
            Assert.Equal(75u, back.GetUInt(HncParameterId.VIEW_ZOOM_RATIO));
        }

        [Fact]
        public void ZoomUserFocusOverridesModeAndPreset()
        {
            HncParameterSet engineSet = new HncParameterSet(9);
            engineSet.SetUInt(HncParameterId.VIEW_ZOOM_MODE, (uint)Zoom.VIEW_ZOOM_MODE_TYPE_FIT);
            engineSet.SetUInt(HncParameterId.VIEW_ZOOM_SET_USER_FOCUS, 1u);

            HncParameterSet dlgSet = ZoomConverter().ToDlgSet(engineSet);

            Assert.Equal((uint)Zoom.VT_UINT_ENUM_0, dlgSet.GetUInt(2));
            Assert.Equal((uint)Zoom.VT_UINT_ENUM_8, dlgSet.GetUInt(0));
        }

        [Fact]
        public void OptionsConverterIdsAreTheOptionsDialogItems()
        {
            // ConfigDlgActor's converter fills and reads the options dialog's set by HDCF ids: an option the dialog shows is
            // its item there, any other id lies past the dialog's items.
            Dictionary<string, Item> shown = new Dictionary<string, Item> { { "HDCF_MAX_RECENT_FILE_COUNT", Item.IDC_MenuViewRecentDocument },
                { "HDCF_SHOW_RECENT_FILE_LIST", Item.IDC_CheckMenuViewRecentDocument }, { "HDCF_OPEN_PATH", Item.IDC_PersonalTemplates },
                { "HDCF_FONTNAME_PREVIEW", Item.IDC_PreviewFontToolBox }, { "HDCF_RECENT_FONT_NAME", Item.IDC_ViewRecentFont },
                { "HDCF_MAX_RECENT_FONT_COUNT", Item.IDC_ViewRecentFontCount }, { "HDCF_FONT_CATEGORY_LIST_KIND", Item.IDC_DisplayFontList },
                { "HDCF_AUTHORINFO_NAME", Item.IDC_Name }, { "HDCF_AUTHORINFO_Department", Item.IDC_Department },
                { "HDCF_AUTHORINFO_Position", Item.IDC_Manager }, { "HDCF_AUTHORINFO_Affiliation", Item.IDC_Company },
                { "HDCF_USE_BALLOON_TIP", Item.IDC_BallonTip }, { "HDCF_USE_TOASTMSG", Item.IDC_ToastTip },
                { "HDCF_RECENTFILE_LAUNCHER_USE", Item.IDC_IsStartLauncher } };
            int last = Enum.GetValues(typeof(Item)).Cast<int>().Max();
            FieldInfo[] ids = typeof(global::Hsl.HslDlgModule.SPARM).GetFields().Where(f => f.Name.StartsWith("HDCF_")).ToArray();

            Assert.Equal(shown.Count, ids.Count(f => shown.ContainsKey(f.Name)));
            Assert.Empty(ids.Where(f => shown.ContainsKey(f.Name) ? (int)f.GetValue(null) != (int)shown[f.Name] : (int)f.GetValue(null) <= last)
                .Select(f => f.Name));
        }

        [Fact]
        public void FontDialogLanguageReachesTheEngine()
        {
            // Dialog item 31 is the text language; the engine keeps it as item 16399 of its text set, item 16385.
            HncParameterSet dlgSet = new HncParameterSet(0);
            dlgSet.SetString(31, "ko-KR");
            HncParameterSet engineSet = Converter(typeof(global::Hsl.Actor.Format.FontParaBaseActor), "FontDlgParameterSetConvert", 5).ToEngineSet(dlgSet);

            Assert.Equal("ko-KR", engineSet.GetItemSet(16385).GetString(16399));
        }

        [Fact]
        public void EmailLinkSplitsAtTheSubjectMark()
        {
            HncParameterSet web = new HncParameterSet(0);
            web.SetUInt((int)HslDef.HyperlinkWebPara.IsEmail, HncParaType.hnc_bool, 1);
            web.SetString((int)HslDef.HyperlinkWebPara.URL, "me@example.org?subject=Is 1+1=2?");
            HncParameterSet engineSet = new HncParameterSet(0);
            engineSet.SetItemSet((int)HslDef.HyperlinkPara.Web, web);

            HncParameterSet dlgSet = Converter(typeof(global::Hsl.Actor.Insert.HyperlinkDlgActor), "HyperlinkDlgParameterSetConvert", 0).ToDlgSet(engineSet);

            Assert.Equal("me@example.org", dlgSet.GetString((int)LinkItem.EmailAddr));
            Assert.Equal("Is 1+1=2?", dlgSet.GetString((int)LinkItem.EmailTheme));
        }

        [Fact]
        public void WebPageTitleDialogShowsAndSavesTheTitleNotThePath()
        {
            IParameterSetConverter converter = Converter(typeof(global::Hsl.Actor.File.SaveHtmlTitleDlgActor), "SaveHtmlTitleDlgParameterSetConvert", 5);
            HncParameterSet engineSet = new HncParameterSet(5);
            engineSet.SetString(HtmlItem.FilePath, "deck.htm");
            engineSet.SetString(HtmlItem.PageTitle, "Deck");

            HncParameterSet dlgSet = converter.ToDlgSet(engineSet);
            Assert.Equal("Deck", dlgSet.GetString(0));
            dlgSet.SetString(0, "Quarterly");
            HncParameterSet result = converter.ToEngineSet(dlgSet);

            Assert.Equal("Quarterly", result.GetString(HtmlItem.PageTitle));
            Assert.False(result.ItemExist(HtmlItem.FilePath));
        }

        [Fact]
        public void DiagramPlaceholderCommandAsksForADiagramPlaceholder()
        {
            // The type CreatePlaceholderActor puts in the engine set follows the command's own action id.
            System.Type actor = typeof(global::Hsl.HslCommandParser).Assembly.GetType("Hsl.Actor.Master.CreateDiagramPlaceholderActor");
            object instance = Activator.CreateInstance(actor, true);
            object id = actor.GetProperty("RealActionID", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(instance);
            object type = actor.BaseType.GetMethod("GetObjectType", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(instance, new[] { id });

            Assert.Equal(HslDef.ST_PlaceholderType.ST_PlaceholderType_dgm, type);
        }

        [Fact]
        public void UnitConversionIsAtEmusPerInch()
        {
            Assert.Equal(914400.0, HslActorUtil.CmToLogical(2.5396825), 3);
            Assert.Equal(25.396825, HslActorUtil.LogicalToMm(914400.0), 6);
            Assert.Equal(12.5, HslActorUtil.LogicalToMm(HslActorUtil.MmToLogical(12.5)), 9);
        }
    }
}

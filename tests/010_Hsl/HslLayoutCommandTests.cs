using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.PortableExecutable;
using System.Xml.Linq;
using Xunit;

namespace Suite.Tests.Hsl
{
    /// <summary>
    /// The main window's layout, the launcher's and the context menus (shipped in Layout/ beside HShow.exe) bind commands by
    /// name: the framework runs the app's top-level class XActor for command X and updates the widget with XUpdater.
    /// </summary>
    public class HslLayoutCommandTests
    {
        // The commands with no engine action among the ids in the sources (-1 in the command table) whose own work needs
        // none: the dictionary pane, the workspace and object option panes, cloud open, save and login, web links and
        // downloads, text from pictures, the launcher's categories, status-bar and clipboard actions, the translation account.
        private static readonly HashSet<string> OwnWork = new HashSet<string>((
            "ChangeType Derivative DicCtrlCopy DicCtrlReference DicIdiom ExamSentence InternetDic Meaning SearchResult SearchWord SelectDic " +
            "CommentWorkspace CommunicatorWorkspace ObjectPropertyWorkspace SelectTranslationLanguage ArtEffectDlg FillGradationOptionDlg " +
            "FillHatchOptionDlg FillTextureOptionDlg ShapeBevelOptionDlg ShapeGlowOptionDlg ShapeReflectionOptionDlg ShapeRotation3DOptionDlg " +
            "ShapeShadowOptionDlg ShapeSoftEdgeOptionDlg DropboxDlg GoogleDriveDlg YandexDiskDlg OpenDropboxDlg OpenGoogleDriveDlg " +
            "OpenYandexDiskDlg SaveDropboxDlg SaveGoogleDriveDlg SaveYandexDiskDlg LogInDropboxDlg LogInGoogleDriveDlg LogInYandexDiskDlg " +
            "LogInNetffice HncSpaceDocShareDlg HncSpaceLoadConfig HncSpaceResetConfig HncSpaceTitlebarButton BugBoard OfficeHoneyPot " +
            "UserFeedbackDlg WebQnADlg DramezaDocsSubscription DownloadThemes ConvertPictureToOfficeDlg ImportCharactersFromPicture " +
            "ImportCharactersFromPictureDlg LauncherContentsDownload LauncherNetfficeOpen LauncherNetfficeSave LauncherViewAllApps " +
            "StatusBarAddOnCount StatusBarAddOnCountMenu ClipboardDeleteAll ClipboardList ClipboardPasteAll TranslateAccountManagement " +
            "TranslateExpert TranslateLogIn TranslateLogOut TranslateUserAccount TranslateWSAdditionalPayment TranslateWSHelp").Split(' '));

        [Theory]
        [InlineData("hshow.xml")]
        [InlineData("hshow_launcher.xml")]
        [InlineData("hshow_contextmenu.xml")]
        public void EveryCommandHasAnActorOrUpdaterAndCanRun(string layout)
        {
            // The names are read from the assembly's metadata: classes whose signatures name WPF types don't load under Mono.
            // The framework creates an actor with its constructor without arguments.
            HashSet<string> handlers = new HashSet<string>();
            HashSet<string> creatable = new HashSet<string>();
            using (PEReader reader = new PEReader(File.OpenRead(typeof(global::Hsl.HslCommandParser).Assembly.Location)))
            {
                MetadataReader metadata = reader.GetMetadataReader();
                foreach (TypeDefinitionHandle handle in metadata.TypeDefinitions)
                {
                    TypeDefinition type = metadata.GetTypeDefinition(handle);
                    if (!type.GetDeclaringType().IsNil || (type.Attributes & TypeAttributes.Abstract) != 0)
                        continue;
                    handlers.Add(metadata.GetString(type.Name));
                    foreach (MethodDefinitionHandle methodHandle in type.GetMethods())
                    {
                        MethodDefinition method = metadata.GetMethodDefinition(methodHandle);
                        BlobReader signature = metadata.GetBlobReader(method.Signature);
                        signature.ReadSignatureHeader();
                        if (metadata.GetString(method.Name) == ".ctor" && signature.ReadCompressedInteger() == 0)
                            creatable.Add(metadata.GetString(type.Name));
                    }
                }
            }

            XDocument document = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", layout));
            List<string> commands = document.Descendants().Select(e => (string)e.Attribute("Command")).Where(c => c != null).ToList();
            Assert.NotEmpty(commands);
            Assert.Empty(commands.Where(c => !handlers.Contains(c + "Actor") && !handlers.Contains(c + "Updater")));
            Assert.Empty(commands.Where(c => handlers.Contains(c + "Actor") && !creatable.Contains(c + "Actor")));
            // A placed command runs an engine action of the command table, or is one whose own work needs none.
            global::Hsl.HslCommandManager.Entry entry;
            Assert.Empty(commands.Where(c => !OwnWork.Contains(c) && (!global::Hsl.HslCommandManager.TryGetEntry(c, out entry) || entry.ActionId == -1)));
        }
    }
}

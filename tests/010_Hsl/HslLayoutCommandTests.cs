using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Metadata;
using System.Reflection.Metadata.Ecma335;
using System.Reflection.PortableExecutable;
using System.Xml.Linq;
using Hnc.Office.Util;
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

        // The dialogs HslDlgActor builds itself, and the framework class of each (the watermark one is the print one with a flag).
        private static readonly Dictionary<string, string> OwnDialogs = new Dictionary<string, string>
            { { "SpellingDlg", "SpellingDlg" }, { "PrintDlg_HShow", "PrintDlg_HShow" }, { "WaterMarkDlg_HShow", "PrintDlg_HShow" } };

        // The dialogs whose own button hands the input on, not the framework's DialogButton IDC_Ok: the show's page list by
        // Move, the more-effects dialogs by Apply, spelling by Replace (through its site).
        private static readonly Dictionary<string, string> OwnOk = new Dictionary<string, string> { { "ShowPageListDlg", "IDC_Ok" },
            { "AnimationAppearEtcDlg", "IDC_Apply" }, { "AnimationEmphasisEtcDlg", "IDC_Apply" }, { "AnimationFinishEtcDlg", "IDC_Apply" },
            { "AnimationMovepathEtcDlg", "IDC_Apply" }, { "SpellingDlg", "IDC_Replace" } };

        [Theory]
        [InlineData("hshow.xml")]
        [InlineData("hshow_launcher.xml")]
        [InlineData("hshow_contextmenu.xml")]
        public void EveryCommandHasAnActorOrUpdaterAndCanRun(string layout)
        {
            // The names are read from the assemblies' metadata: classes whose signatures name WPF types don't load under Mono.
            // The framework creates an actor with its constructor without arguments.
            Assembly app = typeof(global::Hsl.HslCommandParser).Assembly;
            Metadata hsl = new Metadata(app.Location);
            Metadata framework = new Metadata(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hnc.dll"));
            HashSet<string> handlers = new HashSet<string>(hsl.Types.Where(t => (t.Value.Attributes & TypeAttributes.Abstract) == 0).Select(t => t.Key));

            XDocument document = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", layout));
            List<string> commands = document.Descendants().Select(e => (string)e.Attribute("Command")).Where(c => c != null).ToList();
            Assert.NotEmpty(commands);
            Assert.Empty(commands.Where(c => !handlers.Contains(c + "Actor") && !handlers.Contains(c + "Updater")));
            Assert.Empty(commands.Where(c => handlers.Contains(c + "Actor") && !hsl.HasConstructor(c + "Actor", 0, null)));
            // A placed command runs an engine action of the command table, or is one whose own work needs none.
            global::Hsl.HslCommandManager.Entry entry;
            Assert.Empty(commands.Where(c => !OwnWork.Contains(c) && (!global::Hsl.HslCommandManager.TryGetEntry(c, out entry) || entry.ActionId == -1)));
            // An actor whose OnModify or OnExecute reads or fills an item of its set, untested for null, gets one: the table
            // gives its action a set.
            Assert.Empty(commands.Where(c => !OwnWork.Contains(c) && handlers.Contains(c + "Actor") && hsl.ReadsSet(c + "Actor")
                && (!global::Hsl.HslCommandManager.TryGetEntry(c, out entry) || !global::HslAppModule.HslActionManager.GetInstance().HasParam(entry.ActionId))));
            // A dialog actor that leaves the popup to HslDlgActor shows the dialog the table names, which the dialog factory
            // builds with its (Engine) constructor (a framework dialog of Hnc.dll or an app dialog), or HslDlgActor itself.
            Assert.Empty(commands.Where(c => handlers.Contains(c + "Actor") && hsl.DerivesWithout(c + "Actor", "HslDlgActor", "OnModify", "OnPopup")
                && (!global::Hsl.HslCommandManager.TryGetEntry(c, out entry) || entry.DlgName == null || !(OwnDialogs.ContainsKey(entry.DlgName)
                || hsl.HasConstructor(entry.DlgName, 1, "Engine") || framework.HasConstructor(entry.DlgName, 1, "Engine")))));
            // The dialog HslDlgActor builds for the table shows a layout shipped in Layout/ with its OK: the name the dialog's
            // constructor hands the framework's Dialog, where the constructor names it.
            Assert.Empty(commands.Where(c => handlers.Contains(c + "Actor") && hsl.DerivesWithout(c + "Actor", "HslDlgActor")
                && global::Hsl.HslCommandManager.TryGetEntry(c, out entry) && entry.DlgName != null).Distinct().Select(c =>
                {
                    global::Hsl.HslCommandManager.TryGetEntry(c, out entry);
                    string type = OwnDialogs.ContainsKey(entry.DlgName) ? OwnDialogs[entry.DlgName] : entry.DlgName;
                    string xml = framework.Types.ContainsKey(type) ? framework.Layout(type) : hsl.Layout(type);
                    string path = xml == null ? null : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", xml.Replace('\\', Path.DirectorySeparatorChar));
                    return path == null || File.Exists(path) && XDocument.Load(path).Descendants().Any(e => OwnOk.ContainsKey(type)
                        ? e.Name.LocalName == "Button" && (string)e.Attribute("Id") == OwnOk[type]
                        : e.Name.LocalName == "DialogButton" && (string)e.Attribute("Id") == "IDC_Ok") ? null : c + ": " + entry.DlgName + " loads " + xml;
                }).Where(failure => failure != null));
            // A dialog actor's handlers of its dialog's events (find's buttons: FindDlgActor_ExecuteFind, Dlg_CheckDRMCommand, ...)
            // are subscribed by the actor: a method of it hands each on (ldftn).
            Assert.Empty(commands.Where(c => handlers.Contains(c + "Actor") && hsl.DerivesWithout(c + "Actor", "HslDlgActor"))
                .SelectMany(c => hsl.Unsubscribed(c + "Actor")).Distinct());
            // A list or gallery command whose actor runs HslSelectEditableActor's own OnRun reads the item chosen in its sender:
            // its widget is a Combo or List (a context menu's item is handed its gallery by the menu).
            Assert.Empty(document.Descendants().Where(e => e.Attribute("Command") != null && !e.Ancestors("ContextMenu").Any()
                && e.Name.LocalName != "Combo" && e.Name.LocalName != "List"
                && hsl.DerivesWithout((string)e.Attribute("Command") + "Actor", "HslSelectEditableActor", "OnRun")).Select(e => (string)e.Attribute("Command")));
            // The data an actor reads from the program's folders (${HShow}, ${SharedData}) ships there: a file it names exists,
            // a folder it names holds files (the auto-fill list, the clip-art categories). Only a build with the LightSize
            // option looks for the clip-art catalogs (category.ini).
            Assert.Empty(commands.Where(c => handlers.Contains(c + "Actor")).SelectMany(c => hsl.Literals(c + "Actor")).Distinct()
                .Where(s => (s.StartsWith("${HShow}") || s.StartsWith("${SharedData}")) && !s.EndsWith("category.ini")).Where(s =>
                {
                    string path = PathUtil.PathToAbsolute(s.Replace('\\', Path.DirectorySeparatorChar));
                    return !File.Exists(path) && !(Directory.Exists(path) && Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories).Any());
                }));
        }

        /// <summary>The top-level types of an assembly by name, read from its metadata.</summary>
        private sealed class Metadata
        {
            private readonly MetadataReader reader;
            private readonly PEReader pe;
            public readonly Dictionary<string, TypeDefinition> Types = new Dictionary<string, TypeDefinition>();

            public Metadata(string path)
            {
                pe = new PEReader(new MemoryStream(File.ReadAllBytes(path)));
                reader = pe.GetMetadataReader();
                foreach (TypeDefinitionHandle handle in reader.TypeDefinitions)
                {
                    TypeDefinition type = reader.GetTypeDefinition(handle);
                    string name = reader.GetString(type.Name);
                    if (type.GetDeclaringType().IsNil && !Types.ContainsKey(name))
                        Types.Add(name, type);
                }
            }

            // The type and its bases within the assembly, nearest first.
            private IEnumerable<TypeDefinition> Chain(string name)
            {
                TypeDefinition type;
                while (name != null && Types.TryGetValue(name, out type))
                {
                    yield return type;
                    name = Name(type.BaseType);
                }
            }

            private string Name(EntityHandle type)
            {
                return type.Kind == HandleKind.TypeDefinition ? reader.GetString(reader.GetTypeDefinition((TypeDefinitionHandle)type).Name)
                    : type.Kind == HandleKind.TypeReference ? reader.GetString(reader.GetTypeReference((TypeReferenceHandle)type).Name) : null;
            }

            private IEnumerable<MethodDefinition> Methods(TypeDefinition type, params string[] names)
            {
                return type.GetMethods().Select(m => reader.GetMethodDefinition(m)).Where(m => names.Contains(reader.GetString(m.Name)));
            }

            // The strings (ldstr) of the methods of the type, its bases within the assembly and their nested types.
            public IEnumerable<string> Literals(string name)
            {
                return Chain(name).SelectMany(t => new[] { t }.Concat(t.GetNestedTypes().Select(n => reader.GetTypeDefinition(n))))
                    .SelectMany(t => t.GetMethods()).Select(m => reader.GetMethodDefinition(m)).Where(m => m.RelativeVirtualAddress != 0)
                    .SelectMany(m =>
                    {
                        byte[] il = pe.GetMethodBody(m.RelativeVirtualAddress).GetILBytes();
                        return Instructions(il).Where(i => il[i] == 0x72)
                            .Select(i => reader.GetUserString(MetadataTokens.UserStringHandle(BitConverter.ToInt32(il, i + 1) & 0xFFFFFF)));
                    });
            }

            // A constructor with that many parameters, the first (if named) of that type.
            public bool HasConstructor(string typeName, int count, string firstParameter)
            {
                TypeDefinition type;
                return Types.TryGetValue(typeName, out type) && Methods(type, ".ctor").Any(m =>
                {
                    BlobReader signature = reader.GetBlobReader(m.Signature);
                    signature.ReadSignatureHeader();
                    if (signature.ReadCompressedInteger() != count || signature.ReadByte() != 0x01)
                        return false;
                    if (firstParameter == null)
                        return true;
                    if (signature.ReadByte() != 0x12)
                        return false;
                    return Name(signature.ReadTypeHandle()) == firstParameter;
                });
            }

            // The type's methods named as handlers of its dialog's events (<type>_<event>, Dlg_<event>) that none of its methods
            // hands on (ldftn, 0xFE 0x06).
            public IEnumerable<string> Unsubscribed(string name)
            {
                List<MethodDefinitionHandle> methods = Types[name].GetMethods().ToList();
                HashSet<int> taken = new HashSet<int>(methods.Select(m => reader.GetMethodDefinition(m)).Where(m => m.RelativeVirtualAddress != 0)
                    .SelectMany(m =>
                    {
                        byte[] il = pe.GetMethodBody(m.RelativeVirtualAddress).GetILBytes();
                        return Instructions(il).Where(i => il[i] == 0xFE && il[i + 1] == 0x06).Select(i => BitConverter.ToInt32(il, i + 2));
                    }));
                return methods.Where(m => !taken.Contains(MetadataTokens.GetToken(m))).Select(m => reader.GetString(reader.GetMethodDefinition(m).Name))
                    .Where(m => m.StartsWith(name + "_") || m.StartsWith("Dlg_")).Select(m => name + "." + m);
            }

            // Derives from baseName and overrides none of the methods on the way.
            public bool DerivesWithout(string name, string baseName, params string[] methods)
            {
                List<TypeDefinition> chain = Chain(name).ToList();
                int found = chain.FindIndex(t => reader.GetString(t.Name) == baseName);
                return found > 0 && !chain.Take(found).Any(t => Methods(t, methods).Any());
            }

            // The layout the type's constructor hands its base (Dialog(engine, xmlName)): the last string (ldstr) before the
            // first constructor it calls, else that constructor's when it is of this assembly.
            public string Layout(string typeName)
            {
                TypeDefinition type;
                return Types.TryGetValue(typeName, out type) ? Methods(type, ".ctor").Select(Layout).FirstOrDefault(xml => xml != null) : null;
            }

            private string Layout(MethodDefinition constructor)
            {
                byte[] il = constructor.RelativeVirtualAddress == 0 ? new byte[0] : pe.GetMethodBody(constructor.RelativeVirtualAddress).GetILBytes();
                string literal = null;
                foreach (int i in Instructions(il).Where(i => il[i] == 0x72 || il[i] == 0x28))
                {
                    int token = BitConverter.ToInt32(il, i + 1);
                    if (il[i] == 0x72)
                    {
                        literal = reader.GetUserString(MetadataTokens.UserStringHandle(token & 0xFFFFFF));
                        continue;
                    }
                    EntityHandle called = MetadataTokens.EntityHandle(token);
                    if (called.Kind == HandleKind.MethodDefinition && reader.GetString(reader.GetMethodDefinition((MethodDefinitionHandle)called).Name) == ".ctor")
                        return literal ?? Layout(reader.GetMethodDefinition((MethodDefinitionHandle)called));
                    if (called.Kind == HandleKind.MemberReference && reader.GetString(reader.GetMemberReference((MemberReferenceHandle)called).Name) == ".ctor")
                        return literal;
                }
                return null;
            }

            // OnModify (ref set) or OnExecute (set) of the actor or a base calls its set with a constant item id
            // (ldarg.1 [ldind.ref] ldc.i4*), and tests it nowhere for null (ldnull beside it, or a branch on it).
            public bool ReadsSet(string name)
            {
                foreach (MethodDefinition method in Chain(name).SelectMany(t => Methods(t, "OnModify", "OnExecute")))
                {
                    if (method.RelativeVirtualAddress == 0)
                        continue;
                    byte[] il = pe.GetMethodBody(method.RelativeVirtualAddress).GetILBytes();
                    List<byte> ops = Instructions(il).Select(i => il[i]).ToList();
                    int next = reader.GetString(method.Name) == "OnModify" ? 2 : 1;
                    List<int> uses = Enumerable.Range(0, Math.Max(0, ops.Count - next))
                        .Where(i => ops[i] == 0x03 && (next == 1 || ops[i + 1] == 0x50)).ToList();
                    if (uses.Any(i => (i > 0 && ops[i - 1] == 0x14) || new byte[] { 0x14, 0x2C, 0x2D, 0x39, 0x3A }.Contains(ops[i + next])))
                        continue;
                    if (uses.Any(i => ops[i + next] >= 0x15 && ops[i + next] <= 0x20))
                        return true;
                }
                return false;
            }

            // Where the instructions of a method body start, their operands skipped (two-byte opcodes start with 0xFE).
            private static List<int> Instructions(byte[] il)
            {
                List<int> ops = new List<int>();
                for (int i = 0; i < il.Length; )
                {
                    ops.Add(i);
                    byte op = il[i++];
                    if (op == 0xFE)
                    {
                        byte second = il[i++];
                        i += second == 0x06 || second == 0x07 || second == 0x15 || second == 0x16 || second == 0x1C ? 4
                            : second >= 0x09 && second <= 0x0E ? 2 : second == 0x12 || second == 0x19 ? 1 : 0;
                    }
                    else if (op == 0x45)
                        i += 4 + 4 * BitConverter.ToInt32(il, i);
                    else if (op == 0x21 || op == 0x23)
                        i += 8;
                    else if ((op >= 0x0E && op <= 0x13) || op == 0x1F || (op >= 0x2B && op <= 0x37) || op == 0xDE)
                        i += 1;
                    else if (op == 0x20 || op == 0x22 || (op >= 0x27 && op <= 0x29) || (op >= 0x38 && op <= 0x44) || (op >= 0x6F && op <= 0x75)
                        || op == 0x79 || (op >= 0x7B && op <= 0x81) || op == 0x8C || op == 0x8D || op == 0x8F || (op >= 0xA3 && op <= 0xA5)
                        || op == 0xC2 || op == 0xC6 || op == 0xD0 || op == 0xDD)
                        i += 4;
                }
                return ops;
            }
        }
    }
}

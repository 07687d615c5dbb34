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
    /// The main window's layout, the launcher's and the context menus (shipped in Layout/ beside Hsl.exe) bind commands by
    /// name: the framework runs the app's top-level class XActor for command X and updates the widget with XUpdater.
    /// </summary>
    public class HslLayoutCommandTests
    {
        [Theory]
        [InlineData("hshow.xml")]
        [InlineData("hshow_launcher.xml")]
        [InlineData("hshow_contextmenu.xml")]
        public void EveryCommandHasAnActorOrUpdater(string layout)
        {
            // The names are read from the assembly's metadata: classes whose signatures name WPF types don't load under Mono.
            HashSet<string> handlers = new HashSet<string>();
            using (PEReader reader = new PEReader(File.OpenRead(typeof(global::Hsl.HslCommandParser).Assembly.Location)))
            {
                MetadataReader metadata = reader.GetMetadataReader();
                foreach (TypeDefinitionHandle handle in metadata.TypeDefinitions)
                {
                    TypeDefinition type = metadata.GetTypeDefinition(handle);
                    if (type.GetDeclaringType().IsNil && (type.Attributes & TypeAttributes.Abstract) == 0)
                        handlers.Add(metadata.GetString(type.Name));
                }
            }

            XDocument document = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", layout));
            List<string> commands = document.Descendants().Select(e => (string)e.Attribute("Command")).Where(c => c != null).ToList();
            Assert.NotEmpty(commands);
            Assert.Empty(commands.Where(c => !handlers.Contains(c + "Actor") && !handlers.Contains(c + "Updater")));
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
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
            // Classes whose signatures name WPF types don't load under Mono; their names are still listed.
            Type[] types;
            try { types = typeof(global::Hsl.HslCommandParser).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types; }
            HashSet<string> handlers = new HashSet<string>(types.Where(t => t != null && !t.IsNested && !t.IsAbstract).Select(t => t.Name));

            XDocument document = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", layout));
            List<string> commands = document.Descendants().Select(e => (string)e.Attribute("Command")).Where(c => c != null).ToList();
            Assert.NotEmpty(commands);
            Assert.Empty(commands.Where(c => !handlers.Contains(c + "Actor") && !handlers.Contains(c + "Updater")));
        }
    }
}

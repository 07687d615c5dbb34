// Stand-in for the vendor framework's UxXmlLoader.
using System;
using System.Collections.Generic;

namespace Hnc.Frame.Loader
{
    public class UxXmlLoader
    {
        public enum NodeType { Control, Panel, Special, View }
        private readonly Dictionary<string, ViewLoader>[] loaders = new Dictionary<string, ViewLoader>[4] { new Dictionary<string, ViewLoader>(), new Dictionary<string, ViewLoader>(), new Dictionary<string, ViewLoader>(), new Dictionary<string, ViewLoader>() };
        public void Register(NodeType nodeType, string name, ViewLoader loader) { loaders[(int)nodeType][name] = loader; }
        public ViewLoader GetLoader(NodeType nodeType, string name) { ViewLoader loader; return loaders[(int)nodeType].TryGetValue(name, out loader) ? loader : null; }
        public IWorkspaceItemFactory WorkspaceItemFactory { get; private set; }
        public void RegisterWorkspaceItemFactory(IWorkspaceItemFactory factory) { WorkspaceItemFactory = factory; }
        // The engine the loaded widgets belong to (set by the frame engine with its control engine).
        public Hnc.Controls.Engine Engine { get; set; }
        // A layout the app does not ship comes back as an empty widget, tagged with its name.
        public Hnc.Controls.Views.View LoadView(string xmlName, Hnc.Controls.ContainerType type) { return Load(xmlName, Engine) ?? new Hnc.Controls.Widgets.Widget { Tag = xmlName }; }

        private static readonly string[] widgetNamespaces = { "Hnc.Controls.Widgets.", "Hnc.Controls.Panels.", "Hnc.Controls.Views.", "Hnc.Controls.Native." };

        // Loads the layout file Layout/<xmlName> beside the program (null when the app ships none): each element makes the
        // framework type of its name, its attributes give constructor arguments and properties ("IDS_" values are string ids),
        // Id names it, Command binds it to that command's actor, and child elements go to the parent's Add.
        public static Hnc.Controls.Views.View Load(string xmlName, Hnc.Controls.Engine engine)
        {
            // A name with a folder (View\x.xml) is read from that subfolder of Layout.
            string path = xmlName == null ? null : System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout", xmlName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            if (path == null || !System.IO.File.Exists(path))
                return null;
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.Load(path);
            return (Hnc.Controls.Views.View)Create(document.DocumentElement, engine);
        }

        internal static object Create(System.Xml.XmlElement element, Hnc.Controls.Engine engine)
        {
            Type type = null;
            foreach (string widgetNamespace in widgetNamespaces)
                type = type ?? typeof(UxXmlLoader).Assembly.GetType(widgetNamespace + element.LocalName);
            // An app's own widget is named by its full type name.
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                type = type ?? assembly.GetType(element.LocalName);
            if (type == null)
                throw new System.Xml.XmlException("Unknown layout element " + element.LocalName);

            object item = null;
            List<string> used = new List<string>();
            System.Reflection.ConstructorInfo[] constructors = type.GetConstructors();
            Array.Sort(constructors, (a, b) => b.GetParameters().Length - a.GetParameters().Length);
            foreach (System.Reflection.ConstructorInfo constructor in constructors)
            {
                System.Reflection.ParameterInfo[] parameters = constructor.GetParameters();
                object[] args = new object[parameters.Length];
                int i = 0;
                for (; i < parameters.Length; i++)
                {
                    System.Xml.XmlAttribute attribute = FindAttribute(element, parameters[i].Name);
                    if (parameters[i].ParameterType == typeof(Hnc.Controls.Engine) && engine != null)
                        args[i] = engine;
                    else if (attribute != null)
                        args[i] = Convert(attribute.Value, parameters[i].ParameterType, engine);
                    else
                        break;
                }
                if (i < parameters.Length)
                    continue;
                item = constructor.Invoke(args);
                foreach (System.Reflection.ParameterInfo parameter in parameters)
                    used.Add(parameter.Name.ToLowerInvariant());
                break;
            }

            Hnc.Controls.Views.View view = item as Hnc.Controls.Views.View;
            foreach (System.Xml.XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Name == "Id" && view != null)
                    view.Id = attribute.Value;
                else if (attribute.Name == Hnc.Frame.UxXml.AttributeName.Command && view != null)
                    BindCommand(view, attribute.Value, engine);
                else if (!used.Contains(attribute.Name.ToLowerInvariant()))
                {
                    System.Reflection.PropertyInfo property = null;
                    for (Type owner = type; property == null && owner != null; owner = owner.BaseType)
                        property = owner.GetProperty(attribute.Name, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly);
                    if (property == null)
                        throw new System.Xml.XmlException("Unknown attribute " + attribute.Name + " of " + element.LocalName);
                    property.SetValue(item, Convert(attribute.Value, property.PropertyType, engine), null);
                }
            }

            foreach (System.Xml.XmlNode node in element.ChildNodes)
            {
                System.Xml.XmlElement childElement = node as System.Xml.XmlElement;
                if (childElement == null)
                    continue;
                object child = Create(childElement, engine);
                System.Reflection.MethodInfo add = type.GetMethod("Add", new Type[] { child.GetType() });
                if (add == null)
                    throw new System.Xml.XmlException(element.LocalName + " takes no " + childElement.LocalName);
                add.Invoke(item, new object[] { child });
            }
            return item;
        }

        // The widget runs the command's actor when it is used, and its updater sets its state when it is shown.
        private static void BindCommand(Hnc.Controls.Views.View view, string commandName, Hnc.Controls.Engine engine)
        {
            // The command comes from the app's command provider (its command factory), so it carries the app's action id and set.
            view.CommandRef = (engine == null || engine.ActorManager.CommandProvider == null ? null : engine.ActorManager.CommandProvider(commandName)) ?? new Hnc.Controls.Command(commandName);
            if (engine == null)
                return;
            System.Reflection.EventInfo commanding = view.GetType().GetEvent("Commanding");
            if (commanding != null && commanding.EventHandlerType == typeof(EventHandler))
                commanding.AddEventHandler(view, new EventHandler((sender, e) => { if (engine.UpdaterManager.Updating != view) engine.ActorManager.Run(new Hnc.Controls.RunEventArgs(view.CommandRef) { Sender = view as Hnc.Controls.Widgets.Widget }); }));
            view.Loaded += (sender, e) => view.Update((int)Hnc.Controls.Views.FrameWindow.UpdateFlag.Apply);
        }

        private static System.Xml.XmlAttribute FindAttribute(System.Xml.XmlElement element, string name)
        {
            foreach (System.Xml.XmlAttribute attribute in element.Attributes)
                if (string.Equals(attribute.Name, name, StringComparison.OrdinalIgnoreCase))
                    return attribute;
            return null;
        }

        private static object Convert(string value, Type type, Hnc.Controls.Engine engine)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string) || type == typeof(object))
                return value.StartsWith("IDS_") && engine != null ? engine.StringManager.GetString(value) : value;
            if (type.IsEnum)
                return Enum.Parse(type, value, true);
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

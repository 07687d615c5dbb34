// Stand-in for the vendor framework's ActorManager.
using System;
using System.Collections.Generic;

namespace Hnc.Controls.Manager
{
    public class ActorManager
    {
        public IActorFactory ActorFactory { get; set; }
        public IMarkerSetter MarkerSetter { get; set; }
        public Func<string, Hnc.Controls.Command> CommandProvider { get; set; }
        // Makes the command's actor through the factory (without one, the app's class <command>Actor; a command with an updater
        // and an engine action but no actor of its own gets the app's plain actor, <app>Actor (the namespace of the app's start),
        // which runs that action) and gives it the marker.
        public Hnc.Controls.IActor Create(Hnc.Controls.Command command, object marker) { if (command == null) return null; Hnc.Controls.IActor actor = ActorFactory != null ? ActorFactory.Create(command) : CreateAppHandler<Hnc.Controls.IActor>(command.Name + "Actor") ?? CreateDefaultActor(command); if (actor != null && MarkerSetter != null) MarkerSetter.SetMarker(actor, marker); return actor; }
        private static Hnc.Controls.IActor CreateDefaultActor(Hnc.Controls.Command command)
        {
            System.Reflection.Assembly app = System.Reflection.Assembly.GetEntryAssembly();
            // The action id the app's command carries (the framework reads it with the command); a command with none has nothing to run.
            System.Reflection.PropertyInfo actionId = command.GetType().GetProperty("ActionId");
            if (app == null || actionId == null || (int)actionId.GetValue(command, null) <= 0 || FindAppHandler<Hnc.Controls.IUpdater>(command.Name + "Updater") == null)
                return null;
            return CreateAppHandler<Hnc.Controls.IActor>(app.EntryPoint.DeclaringType.Namespace + "Actor");
        }
        public bool Run(Hnc.Controls.Command command, object marker) { Hnc.Controls.IActor actor = Create(command, marker); if (actor == null) return false; try { return actor.Run(new Hnc.Controls.RunEventArgs(command, marker)); } finally { actor.Dispose(); } }
        public bool Run(string commandName, object marker) { return Run(CommandProvider == null ? null : CommandProvider(commandName), marker); }
        public bool Run(string commandName) { return Run(commandName, null); }
        public bool Run(Hnc.Controls.RunEventArgs args) { Hnc.Controls.IActor actor = Create(args.Command, args.Marker); if (actor == null) return false; try { return actor.Run(args); } finally { actor.Dispose(); } }
        // A new instance of the program's class named name (a command's actor or updater), or null when it has none.
        internal static T CreateAppHandler<T>(string name) where T : class
        {
            Type type = FindAppHandler<T>(name);
            return type == null ? null : (T)Activator.CreateInstance(type, true);
        }
        private static Type FindAppHandler<T>(string name)
        {
            System.Reflection.Assembly app = System.Reflection.Assembly.GetEntryAssembly();
            if (app != null)
                foreach (Type type in app.GetTypes())
                    if (type.Name == name && !type.IsNested && !type.IsAbstract && typeof(T).IsAssignableFrom(type))
                        return type;
            return null;
        }
        // Runs the command the widget is bound to.
        public bool Run(Hnc.Controls.Views.View sender, object marker) { return Run(sender == null ? null : sender.CommandRef, marker); }
        public bool Run(Hnc.Controls.Command command) { return Run(command, null); }
        public bool Run(Hnc.Controls.Views.View sender) { return Run(sender, null); }
    }
}

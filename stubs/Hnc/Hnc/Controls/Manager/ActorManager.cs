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
        // Makes the command's actor through the factory and gives it the marker.
        public Hnc.Controls.IActor Create(Hnc.Controls.Command command, object marker) { if (command == null || ActorFactory == null) return null; Hnc.Controls.IActor actor = ActorFactory.Create(command); if (actor != null && MarkerSetter != null) MarkerSetter.SetMarker(actor, marker); return actor; }
        public bool Run(Hnc.Controls.Command command, object marker) { Hnc.Controls.IActor actor = Create(command, marker); if (actor == null) return false; try { return actor.Run(new Hnc.Controls.RunEventArgs(command, marker)); } finally { actor.Dispose(); } }
        public bool Run(string commandName, object marker) { return Run(CommandProvider == null ? null : CommandProvider(commandName), marker); }
    }
}

// Stand-in for the vendor framework's RunEventArgs (what an actor is run with).
using System;

namespace Hnc.Controls
{
    public class RunEventArgs : EventArgs
    {
        public RunEventArgs() { }
        public RunEventArgs(Command command, object marker = null) { Command = command; Marker = marker; }
        public Command Command { get; set; }
        public object Marker { get; set; }
    }
}

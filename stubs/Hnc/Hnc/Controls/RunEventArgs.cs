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
        public RunEventArgs(Engine engine, Command command, CommandType commandType) : this(command) { Engine = engine; CommandType = commandType; }
        public RunEventArgs(Engine engine, Command command, System.Collections.Generic.Dictionary<string, string> args, CommandType commandType) : this(engine, command, commandType) { Args = args; }
        public Engine Engine { get; private set; }
        public CommandType CommandType { get; private set; }
        public System.Collections.Generic.Dictionary<string, string> Args { get; private set; }
    }
}

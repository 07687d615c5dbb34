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
        // The same arguments under the name the actors read them by.
        public System.Collections.Generic.Dictionary<string, string> ArgDic { get { return Args; } }
        // Kept as object so that the arguments load where WPF does not (tests under Mono).
        private object sender;
        public Hnc.Controls.Widgets.Widget Sender { get { return (Hnc.Controls.Widgets.Widget)sender; } set { sender = value; } }
        // The data the run carries (a menu item's control second); empty, not null, when it carries none, as the actors count it.
        public System.Collections.IList AddedDatas { get; set; } = new System.Collections.Generic.List<object>();
        public System.Collections.IList PreviewDatas { get; set; }
    }
}

// Stand-in for the vendor framework's ChatBotWS.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public class ChatBotWS : Hnc.Controls.Views.WorkspaceItem
    {
        public ChatBotWS(Hnc.Controls.Engine engine) : base(engine) { }
        public static void ChatBotCommand(Hnc.Controls.Engine engine, string commandName, string commandArgs) { }
    }
}

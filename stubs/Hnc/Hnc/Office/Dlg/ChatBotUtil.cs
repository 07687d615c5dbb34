// Stand-in for the vendor framework's ChatBotUtil.
using System;
using System.Collections.Generic;

namespace Hnc.Office.Dlg
{
    public static class ChatBotUtil
    {
        public static Dictionary<string, string> CreateDicByText(string text) { Dictionary<string, string> args = new Dictionary<string, string>(); foreach (string pair in text.Split('&')) { int index = pair.IndexOf('='); if (index > 0) args[pair.Substring(0, index)] = pair.Substring(index + 1); } return args; }
    }
}

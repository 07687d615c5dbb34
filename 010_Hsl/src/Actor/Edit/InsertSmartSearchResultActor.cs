/*
 * Inserts a text string through an engine action on the current frame, choosing the action by
 * where the text goes. It needs a current frame, a marker and an argument dictionary, and fails
 * without any of them.
 */
using System;

using Hnc.Controls;
using HncParameterSetModule;
using HncOfficeModule;
using Hnc.Office.Dlg;

using HslAppModule;

namespace Hsl.Actor.Edit
{
    class InsertSmartSearchResultActor : HslFrameActor
    {
        override protected bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return false;

            HslAppModule.HslMarker marker = frame.GetMarker();
            if (marker == null) return false;

            if (args == null || args.ArgDic == null) return false;

            String position;

            // Without a Position key ActionId keeps the value it already had; an unknown position
            // reports a failed command and stops before any action runs.
            if (args.ArgDic.ContainsKey("Position"))
            {
                position = args.ArgDic["Position"];

                switch (position)
                {
                    case "TextBox":
                        ActionId = 45434;
                        break;

                    case "SlideNote":
                        ActionId = 32980;
                        break;

                    default:
                        HslApp.Framework.ExecuteCommand("FailExecuteCommand", "InsertText_01");
                        return false;
                }
            }

            string text = string.Empty;
            if (args.ArgDic.ContainsKey("Text"))
                text = args.ArgDic["Text"];

            // A missing Text key sends an empty string, and the set is disposed once the action
            // has returned.
            HncParameterSet newSet = new HncParameterSet(12375);
            newSet.SetString(28672, text);

            bool isSet = frame.ExecuteSetAction(ActionId, newSet);

            newSet.Dispose();
            return isSet;
        }
    }
}

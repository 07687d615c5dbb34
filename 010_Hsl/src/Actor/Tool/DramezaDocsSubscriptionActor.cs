/*
 * Opens the subscription URL from the path manager with the system shell, then shows an info
 * message from a string key.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Native;
using static Hnc.Controls.Native.NativeMethods;
using HncParameterSetModule;
using Hsl.Actor;

namespace Hsl.Actor.Tool
{
    internal class DramezaDocsSubscriptionActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            // Returns false only when args is null; past that check it returns true without
            // looking at the ShellExecute result.
            if (null == args) return false; 

            NativeMethods.ShellExecute(IntPtr.Zero, "open", 
                args.Engine.PathManager.DramezaDocsSubscriptionUrl, null, null, ShowCommands.SW_SHOWNORMAL);

            args.Engine.Framework.InfoMessageUsingKey("IDS_DramezaDocsSubscriptionMsg");
            return true;
        }
    }
}

/*
 * Shows a SmartTools message for the button that ran the command, once the frame engine calls
 * back. Run stores its arguments and registers SmartToolsActorUpdater before starting service
 * setup. The updater reads those stored arguments, so Run must come first. GetEnableSmartTools
 * decides which of two string resources gets the button caption.
 */
namespace Hsl.Actor.Tool
{
    using System;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Panels;
    using Hnc.Frame;
    using System.ServiceModel;

    class SmartToolsActor : IActor , IDisposable
    {
        /// <summary>
        /// Set by Run and read later by the updater, which takes the sending Button, string manager
        /// and framework from it.
        /// </summary>
        RunEventArgs mArgs;

        public bool Run(RunEventArgs args)
        {
            if (null == args)
            {
                return false;
            }

            this.mArgs = args;

            HslApp.Instance.FrameEngine.SetActorUpdateHandler(this.SmartToolsActorUpdater);
            HslApp.Instance.InitDrataBexServiceManual();

            return true;
        }

        public void Dispose()
        {
        }

        private void SmartToolsActorUpdater(object sender)
        {
            // Detaches itself before any check, so a later update does not call it again, even
            // when the sender is not a Button.
            HslApp.Instance.FrameEngine.actorUpdateHandler -= this.SmartToolsActorUpdater;
            bool res = HslApp.Instance.FrameEngine.GetEnableSmartTools();
            Button sender1 = mArgs.Sender as Button;
            if (null == sender1)
            {
                return;
            }

            string infoMsg = "";
            if (false == res)
            {
                infoMsg = string.Format(mArgs.Engine.StringManager.GetFormatString("IDS_SmartToolsNotConnectMsg"), sender1.Caption);
                mArgs.Engine.Framework.InfoMessage(infoMsg, "", 0, null, 0);
            }
            else
            {
                infoMsg = string.Format(mArgs.Engine.StringManager.GetFormatString("IDS_SmartToolsInfoMsg"), sender1.Caption);
                int mRes = mArgs.Engine.Framework.InfoMessage(infoMsg, "", 4, null, 0, "SmartTools");
                // Only a result of 7 from the message opens the help page; any other result ends
                // here.
                if (7 == mRes)
                {
                    string strHelpID = "/tools/drameza_tools.htm";
                    HelpUtil.DoDlgHelp(mArgs.Engine, strHelpID, null, null);
                }
            }
        }
    }
}

/*
 * Handles a choice in a workspace transition list. It requires a current frame and a List sender
 * with an Id, and reads that list's selected index.
 */
namespace Hsl.Actor.Workspace
{
    using System.Collections.Generic;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Controls;
    using Hnc.Office.Controls;
    using HslAppModule;
    using HncParameterSetModule;

    class InsertWSTransitionListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            List senderList = args.Sender as List;
            if (null == senderList || null == senderList.Id)
            {
                return false;
            }

            int selectedControlIndex = -1;
            int selectItemIndex = senderList.SelectedIndex;

            // selectedControlIndex stays -1, so this check returns false. The final return is also
            // false, so the run reports false on every path.
            if (selectedControlIndex < 0 || selectItemIndex < 0)
            {
                return false;
            }

            return false;
        }
    }		              
}

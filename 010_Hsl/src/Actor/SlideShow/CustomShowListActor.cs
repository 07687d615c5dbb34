/*
 * Runs the current frame's action numbered ActionId plus the sending List's selected index, so
 * index 2 runs ActionId + 2. OnRun returns false on every path, including when there is no frame
 * or the sender is not a List.
 */
using System.Collections.Generic;

using HncParameterSetModule;

using Hsl.Define;

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.SlideShow
{
    class CustomShowListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            List list = args.Sender as List;
            if (null == list)
            {
                return false;
            }

            frame.ExecuteAction(ActionId + list.SelectedIndex);
            return false;
        }
    }
}

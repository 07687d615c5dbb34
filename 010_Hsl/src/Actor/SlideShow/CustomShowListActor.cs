using System.Collections.Generic;

using TalretecCoreModule;
using TalretecParameterSetModule;

using Hsl.Define.HslDef;
using Hsl.Define.HslDef.HslParSetDef;
using Hsl.Define.HslDef.HslPptDef;

using Talretec.Controls;
using Talretec.Controls.Views;
using Talretec.Controls.Widgets;

namespace Hsl.Actor.SlideShow
{
    /// <summary>
    /// Runs the custom show at the list's selected position, as ActionId plus SelectedIndex.
    /// </summary>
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

            // The method returns false even after the action has been executed.
            frame.ExecuteAction(ActionId + list.SelectedIndex);
            return false;
        }
    }
}

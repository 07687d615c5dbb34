/*
 * Looks up the shape at the sending list's selected position on the current page and sends its ID
 * as item 28682 of a 12333 set through set action 34359. It returns false for a non-List sender or
 * when there is no current frame.
 */
using Hnc.Controls;
using HslAppModule;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Hsl.Actor.Animation
{
    // 动画列表下拉框点击
    class AnimationTriggerListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            var widget = args.Sender as Hnc.Controls.Widgets.List;
            if(widget == null)
            {
                return false;
            }
            var frame = HslApp.Instance.Current;
            if(frame == null)
            {
                return false;
            }

            // If GetPageShapeIdAt leaves this untouched, 0 is sent as the shape ID.
            int shapeId = 0;
            frame.GetPageShapeIdAt(widget.SelectedIndex, ref shapeId);
            var set = new HncParameterSetModule.HncParameterSet(12333);
            set.SetUInt(28682, 6, shapeId);
            bool ret = frame.ExecuteSetAction(34359, set);
            set.Dispose();
            set = null;
            return ret;
        }
    }
}

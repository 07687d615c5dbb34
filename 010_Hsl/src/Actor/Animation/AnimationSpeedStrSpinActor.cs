/*
 * Handles a change on the speed spin. It stops any running preview, scales the spin value by 1000
 * and truncates it to an int, then sends that value in item 28676 of a 12333 set as set action
 * 34353, returning that action's result. For example, 0.5 becomes 500.
 */
using Hnc.Controls;
using HslAppModule;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Hsl.Actor.Animation
{
    // 速度spin点击
    class AnimationSpeedStrSpinActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            var widget = args.Sender as Hnc.Controls.Widgets.Spin;
            if (widget == null)
            {
                return false;
            }

            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            frame.StopPreviewShow();
            double dValue = widget.Value;
            int value = (int)(dValue * 1000);
            var set = new HncParameterSetModule.HncParameterSet(12333);
            set.SetUInt(28676, 6, value);
            bool ret = frame.ExecuteSetAction(34353, set);
            set.Dispose();
            set = null;

            return ret;
        }
    }
}

/*
 * Turns the start combo's selection into the start mode the engine expects and sends it in item
 * 28672 of a 12333 set as set action 34352, after stopping any running preview. The combo order
 * differs from the engine values: rows 0, 1 and 2 become 0, 2 and 1.
 */
using Hnc.Controls;
using HslAppModule;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Hsl.Actor.Animation
{
    // 开始combo点击
    class AnimationStartByStrComboActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            var widget = args.Sender as Hnc.Controls.Widgets.Combo;
            if(widget == null)
            {
                return false;
            }

            var frame = HslApp.Instance.Current;
            if(frame == null)
            {
                return false;
            }

            frame.StopPreviewShow();
            int selectedIndex = widget.SelectedIndex;
            // Any other selection, including -1 for none, keeps 0, the same value as row 0.
            int eStart = 0;
            switch (selectedIndex)
            {
                // 单击时播放
                case 0:
                    eStart = 0;
                    break;
                // 上一动画之后
                case 1:
                    eStart = 2;
                    break;
                // 与上一动画同时
                case 2:
                    eStart = 1;
                    break;
            }


            var set = new HncParameterSetModule.HncParameterSet(12333);
            set.SetUInt(28672, 6, eStart);
            bool ret = frame.ExecuteSetAction(34352, set);
            set.Dispose();
            set = null;

            return ret;
        }
    }
}

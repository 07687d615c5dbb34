/*
 * Switches a fixed pair of float values on or off from a check box. OnRun reads the sender's
 * checked state, writes the pair into a SetId set, runs ActionId on the current frame and then
 * disposes the set.
 */
using System;
using Hsl.Define;
using Hnc.Controls.Widgets;

namespace Hsl.Actor.Background
{
    internal class BackgroundWatermarkEffectActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
                return false;

            Check pCheck = args.Sender as Check;
            if (pCheck == null)
                return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            HncParameterSetModule.HncParameterSet pTalretecParameterSet = new HncParameterSetModule.HncParameterSet(this.SetId);
            // Checked stores 0.7 under 0xA001 and -0.5 under 0xA002. Any state other than true
            // stores zero for both.
            if (pCheck.IsChecked == true)
            {
                pTalretecParameterSet.SetFloat(0xA001, 10, Convert.ToSingle(0.7));
                pTalretecParameterSet.SetFloat(0xA002, 10, Convert.ToSingle(-0.5));
            }
            else
            {
                pTalretecParameterSet.SetFloat(0xA001, 10, Convert.ToSingle(0));
                pTalretecParameterSet.SetFloat(0xA002, 10, Convert.ToSingle(0));
            }

            bool result = frame.ExecuteSetAction(this.ActionId, pTalretecParameterSet);
            pTalretecParameterSet.Dispose();
            return result;
        }
    }
}

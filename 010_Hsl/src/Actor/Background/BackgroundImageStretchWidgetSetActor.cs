/*
 * Applies four stretch percentages read from spin controls to the current frame. OnRun finds the
 * spins by id inside the Linear panel that raised the event, returning false if any is missing. It
 * converts each percentage to a fraction and nests the four values through sets 0x8001, 0x8013,
 * 0x8014 and 0x8024 under key 0x7000 of the SetId set. It then runs ActionId on that set.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Background
{
    internal class BackgroundImageStretchWidgetSetActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            // Every spin is searched for inside the sending panel, so a sender that is not a
            // Linear ends the run with false before any set is built.
            Linear pLinear = args.Sender as Linear;
            if (pLinear == null)
                return false;

            Spin pSpinLeft = pLinear.Find("IDC_StretchLeft", true) as Spin;
            if (pSpinLeft == null)
                return false;

            Spin pSpinRight = pLinear.Find("IDC_StretchRight", true) as Spin;
            if (pSpinRight == null)
                return false;

            Spin pSpinTop = pLinear.Find("IDC_StretchTop", true) as Spin;
            if (pSpinTop == null)
                return false;

            Spin pSpinBottom = pLinear.Find("IDC_StretchBottom", true) as Spin;
            if (pSpinBottom == null)
                return false;

            // Spin values are percentages: 25 becomes 0.25f.
            float fLeft = Convert.ToSingle(pSpinLeft.Value / 100.0);
            float fRight = Convert.ToSingle(pSpinRight.Value / 100.0);
            float fTop = Convert.ToSingle(pSpinTop.Value / 100.0);
            float fBottom = Convert.ToSingle(pSpinBottom.Value / 100.0);

            HncParameterSet pTalretecParameterSet = new HncParameterSet(this.SetId);
            HncParameterSet pTalretecParameterSetScale = new HncParameterSet(0x8001);
            // The keys do not follow left, right, top, bottom order: top uses 0xA002 and right
            // uses 0xA003.
            pTalretecParameterSetScale.SetFloat(0xA001, 10, fLeft);
            pTalretecParameterSetScale.SetFloat(0xA003, 10, fRight);
            pTalretecParameterSetScale.SetFloat(0xA002, 10, fTop);
            pTalretecParameterSetScale.SetFloat(0xA004, 10, fBottom);

            HncParameterSet pTalretecParameterSetPicture = new HncParameterSet(0x8013);
            pTalretecParameterSetPicture.SetItemSet(0xA00C, pTalretecParameterSetScale);
            pTalretecParameterSetPicture.SetUInt(0xA006, 6, 1);

            HncParameterSet pTalretecParameterSetInfo = new HncParameterSet(0x8014);
            pTalretecParameterSetInfo.SetItemSet(0xA006, pTalretecParameterSetPicture);
            pTalretecParameterSetInfo.SetUInt(0xA002, 6, 3);

            HncParameterSet pTalretecParameterSetPageInfo = new HncParameterSet(0x8024);
            pTalretecParameterSetPageInfo.SetItemSet(0xA002, pTalretecParameterSetInfo);

            pTalretecParameterSet.SetItemSet(0x7000, pTalretecParameterSetPageInfo);

            // The set is disposed after the action runs, whether or not it succeeded, and the
            // action's own result is returned.
            bool result = frame.ExecuteSetAction(this.ActionId, pTalretecParameterSet);
            pTalretecParameterSet.Dispose();
            return result;
        }
    }
}

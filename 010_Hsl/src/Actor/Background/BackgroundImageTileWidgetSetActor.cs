/*
 * Applies tiling options chosen in a panel to the current frame. OnRun gathers nine alignment
 * buttons, four spins and four symmetry buttons from the Linear that raised the event, returning
 * false as soon as any control is missing. It turns the checked buttons into integer codes. It
 * nests those codes, with the offsets and scales, through sets 0x8013, 0x8014 and 0x8024 under key
 * 0x7000 of the SetId set. ActionId then runs on that set, which is disposed afterwards.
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
    internal class BackgroundImageTileWidgetSetActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            // All seventeen controls are looked up inside this panel, so a different sender type
            // returns false before any set is built.
            Linear pLinear = args.Sender as Linear;
            if (pLinear == null)
                return false;

            Button pButtonTileLeftTop = pLinear.Find("IDC_TileLeftTop", true) as Button;
            if (pButtonTileLeftTop == null)
                return false;

            Button pButtonTileTop = pLinear.Find("IDC_TileTop", true) as Button;
            if (pButtonTileTop == null)
                return false;

            Button pButtonTileRightTop = pLinear.Find("IDC_TileRightTop", true) as Button;
            if (pButtonTileRightTop == null)
                return false;

            Button pButtonTileLeft = pLinear.Find("IDC_TileLeft", true) as Button;
            if (pButtonTileLeft == null)
                return false;

            Button pButtonTileCenter = pLinear.Find("IDC_TileCenter", true) as Button;
            if (pButtonTileCenter == null)
                return false;

            Button pButtonTileRight = pLinear.Find("IDC_TileRight", true) as Button;
            if (pButtonTileRight == null)
                return false;

            Button pButtonTileLeftBottom = pLinear.Find("IDC_TileLeftBottom", true) as Button;
            if (pButtonTileLeftBottom == null)
                return false;

            Button pButtonTileBottom = pLinear.Find("IDC_TileBottom", true) as Button;
            if (pButtonTileBottom == null)
                return false;

            Button pButtonTileRightBottom = pLinear.Find("IDC_TileRightBottom", true) as Button;
            if (pButtonTileRightBottom == null)
                return false;

            Spin pSpinTileOffsetX = pLinear.Find("IDC_TileOffsetX", true) as Spin;
            if (pSpinTileOffsetX == null)
                return false;

            Spin pSpinTileOffsetY = pLinear.Find("IDC_TileOffsetY", true) as Spin;
            if (pSpinTileOffsetY == null)
                return false;

            Spin pSpinTileScaleX = pLinear.Find("IDC_TileScaleX", true) as Spin;
            if (pSpinTileScaleX == null)
                return false;

            Spin pSpinTileScaleY = pLinear.Find("IDC_TileScaleY", true) as Spin;
            if (pSpinTileScaleY == null)
                return false;

            Button pButtonTileSymmetryNo = pLinear.Find("IDC_TileSymmetryNo", true) as Button;
            if (pButtonTileSymmetryNo == null)
                return false;

            Button pButtonTileSymmetryVert = pLinear.Find("IDC_TileSymmetryVert", true) as Button;
            if (pButtonTileSymmetryVert == null)
                return false;

            Button pButtonTileSymmetryHoriz = pLinear.Find("IDC_TileSymmetryHoriz", true) as Button;
            if (pButtonTileSymmetryHoriz == null)
                return false;

            Button pButtonTileSymmetryAll = pLinear.Find("IDC_TileSymmetryAll", true) as Button;
            if (pButtonTileSymmetryAll == null)
                return false;

            // Alignment codes run 0 to 8 from left-top to right-bottom in reading order. Each
            // checked button overwrites the code set before it, so if several are checked the last
            // one tested wins, and with none checked the code stays 0. Example: Top and Center
            // both checked gives 4.
            int nTileAlign = 0;
            if (pButtonTileLeftTop.IsChecked == true)
                nTileAlign = 0;
            if (pButtonTileTop.IsChecked == true)
                nTileAlign = 1;
            if (pButtonTileRightTop.IsChecked == true)
                nTileAlign = 2;
            if (pButtonTileLeft.IsChecked == true)
                nTileAlign = 3;
            if (pButtonTileCenter.IsChecked == true)
                nTileAlign = 4;
            if (pButtonTileRight.IsChecked == true)
                nTileAlign = 5;
            if (pButtonTileLeftBottom.IsChecked == true)
                nTileAlign = 6;
            if (pButtonTileBottom.IsChecked == true)
                nTileAlign = 7;
            if (pButtonTileRightBottom.IsChecked == true)
                nTileAlign = 8;

            // Offsets pass through unscaled, while scales are percentages: an X offset of 5 stays
            // 5f, and an X scale of 150 becomes 1.5f.
            float fTileOffsetX = Convert.ToSingle(pSpinTileOffsetX.Value);
            float fTileOffsetY = Convert.ToSingle(pSpinTileOffsetY.Value);
            float fTileScaleX = Convert.ToSingle(pSpinTileScaleX.Value / 100.0);
            float fTileScaleY = Convert.ToSingle(pSpinTileScaleY.Value / 100.0);

            // Symmetry codes are 0 for none, 2 horizontal, 3 vertical and 4 all. As with
            // alignment, a later check wins, so All overrides the others, and no check at all
            // leaves 0.
            int nTileSymmetry = 0;
            if (pButtonTileSymmetryNo.IsChecked == true) nTileSymmetry = 0;
            if (pButtonTileSymmetryHoriz.IsChecked == true) nTileSymmetry = 2;
            if (pButtonTileSymmetryVert.IsChecked == true) nTileSymmetry = 3;
            if (pButtonTileSymmetryAll.IsChecked == true) nTileSymmetry = 4;

            HncParameterSet pTalretecParameterSet = new HncParameterSet(this.SetId);
            // Offsets, scales, alignment and symmetry all go into this one 0x8013 set, stored
            // under keys 0xA007 to 0xA00B and 0xA006.
            HncParameterSet pTalretecParameterSetOption = new HncParameterSet(0x8013);
            pTalretecParameterSetOption.SetFloat(0xA007, 10, fTileOffsetX);
            pTalretecParameterSetOption.SetFloat(0xA008, 10, fTileOffsetY);
            pTalretecParameterSetOption.SetFloat(0xA009, 10, fTileScaleX);
            pTalretecParameterSetOption.SetFloat(0xA00A, 10, fTileScaleY);
            pTalretecParameterSetOption.SetUInt(0xA00B, 6, nTileAlign);
            pTalretecParameterSetOption.SetUInt(0xA006, 6, nTileSymmetry);

            // This wrapper holds the options under 0xA006 and also carries the value 3 under
            // 0xA002, the same pair the stretch actor writes.
            HncParameterSet pTalretecParameterSetPicture = new HncParameterSet(0x8014);
            pTalretecParameterSetPicture.SetItemSet(0xA006, pTalretecParameterSetOption);
            pTalretecParameterSetPicture.SetUInt(0xA002, 6, 3);

            HncParameterSet pTalretecParameterSetInfo = new HncParameterSet(0x8024);
            pTalretecParameterSetInfo.SetItemSet(0xA002, pTalretecParameterSetPicture);

            pTalretecParameterSet.SetItemSet(0x7000, pTalretecParameterSetInfo);

            // The set is disposed after the action whatever its outcome, and the action's result
            // is what OnRun returns.
            bool result = frame.ExecuteSetAction(this.ActionId, pTalretecParameterSet);
            pTalretecParameterSet.Dispose();
            return result;
        }
    }
}

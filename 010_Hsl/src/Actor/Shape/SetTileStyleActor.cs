/*
 * Holds three actors that edit the picture brush of the current shape fill. Each builds a fill set
 * of brush type picture, nests a picture brush set under key 40966 and executes it through its
 * actionID field. SetTileStyleActor switches the stretch style from a checkbox.
 * ImageStretchWidgetSetActor sends four stretch insets read from spin controls.
 * ImageTileWidgetSetActor sends tile offset, scale, alignment and flip read from buttons and
 * spins. Those two actors find their controls by name in the panel that is the run's sender.
 */
using System;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class SetTileStyleActor : HslFrameActor
    {
        /// <summary>
        /// Starts at -1 and is set to the shape fill action in the constructor; being protected, a
        /// derived class can point the same run at another action.
        /// </summary>
        protected int actionID = -1;
        public SetTileStyleActor()
        {
            actionID = (int)SkDef.HSL_ACTION_SHAPE_FILL; ;
        }

        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            Check check = args.Sender as Check;
            if (check == null)
            {
                return false;
            }

            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_PIC_BRUSH);
            // The mapping is inverted: a checked box stores stretch style 0 and an unchecked box
            // stores 1.
            brushParamSet.SetUInt((int)SkDef.HSL_PROPERTY_BRUSH_PIC_STRETCH_STYLE, 6, check.IsChecked.Value ? 0 : 1);
            fillParamSet.SetItemSet(40966, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_PIC);

            // Both sets are disposed after execution whatever the result, and that result is
            // returned.
            bool succ = frame.ExecuteSetAction(actionID, fillParamSet);

            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose(); fillParamSet = null;

            return succ;
        }
    }

    /// <summary>
    /// Applies four stretch insets to the picture fill. It returns false when there is no current
    /// frame or the sender is not a Linear panel.
    /// </summary>
    class ImageStretchWidgetSetActor : HslFrameActor
    {
        /// <summary>
        /// Holds the action id the run executes; it is set to the shape fill action in the
        /// constructor.
        /// </summary>
        protected int actionID = -1;
        public ImageStretchWidgetSetActor()
        {
            actionID = (int)SkDef.HSL_ACTION_SHAPE_FILL; ;
        }

        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {

            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            Hnc.Controls.Panels.Linear panel = args.Sender as Hnc.Controls.Panels.Linear;
            if (panel == null)
            {
                return false;
            }

            // Each side's inset is read from the spin with the matching control name found in the
            // sender panel.
            Spin spinLeft = panel.Find("IDC_StretchLeft", true) as Spin;
            Spin spinRight = panel.Find("IDC_StretchRight", true) as Spin;
            Spin spinTop = panel.Find("IDC_StretchTop", true) as Spin;
            Spin spinBottom = panel.Find("IDC_StretchBottom", true) as Spin;

            // Spin values are percentages divided by 100, so an inset of 25 becomes 0.25 for that
            // side.
            float left = Convert.ToSingle(spinLeft.Value / 100.0);
            float right = Convert.ToSingle(spinRight.Value / 100.0);
            float top = Convert.ToSingle(spinTop.Value / 100.0);
            float bottom = Convert.ToSingle(spinBottom.Value / 100.0);

            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_PIC_BRUSH);
            HncParameterSet sideParamSet = new HncParameterSet((int)SkDef.HSL_SET_HSLRECT);
            sideParamSet.SetFloat((int)SkDef.HSL_PROPERTY_HSLRECT_LEFT, 10, left);
            sideParamSet.SetFloat((int)SkDef.HSL_PROPERTY_HSLRECT_BOTTOM, 10, bottom);
            sideParamSet.SetFloat((int)SkDef.HSL_PROPERTY_HSLRECT_RIGHT, 10, right);
            sideParamSet.SetFloat((int)SkDef.HSL_PROPERTY_HSLRECT_TOP, 10, top);
            // The four insets form a rect set placed under the stretch-rect property, and the
            // stretch style is set to 1 in the same brush set.
            brushParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_BRUSH_PIC_STRETCH_RECT, sideParamSet);
            brushParamSet.SetUInt((int)SkDef.HSL_PROPERTY_BRUSH_PIC_STRETCH_STYLE, 6, 1);

            fillParamSet.SetItemSet(40966, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_PIC);

            bool succ = frame.ExecuteSetAction(actionID, fillParamSet);

            // The rect, brush and fill sets are disposed in that order after the action runs.
            sideParamSet.Dispose(); sideParamSet = null;
            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose(); fillParamSet = null;

            return succ;
        }
    }

    /// <summary>
    /// Applies tile placement settings to the picture fill, read from buttons and spins in the
    /// Linear panel that sent the run. It returns false with no current frame or another sender
    /// type.
    /// </summary>
    class ImageTileWidgetSetActor : HslFrameActor
    {
        /// <summary>
        /// Holds the action id the run executes; it is set to the shape fill action in the
        /// constructor.
        /// </summary>
        protected int actionID = -1;
        public ImageTileWidgetSetActor()
        {
            actionID = (int)SkDef.HSL_ACTION_SHAPE_FILL; ;
        }

        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            Hsl.HslFrame frame = Hsl.HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            Hnc.Controls.Panels.Linear panel = args.Sender as Hnc.Controls.Panels.Linear;
            if (panel == null)
            {
                return false;
            }

            Button leftTop = panel.Find("IDC_TileLeftTop", true) as Button;
            Button top = panel.Find("IDC_TileTop", true) as Button;
            Button rightTop = panel.Find("IDC_TileRightTop", true) as Button;
            Button left = panel.Find("IDC_TileLeft", true) as Button;
            Button center = panel.Find("IDC_TileCenter", true) as Button;
            Button right = panel.Find("IDC_TileRight", true) as Button;
            Button leftBottom = panel.Find("IDC_TileLeftBottom", true) as Button;
            Button bottom = panel.Find("IDC_TileBottom", true) as Button;
            Button rightBottom = panel.Find("IDC_TileRightBottom", true) as Button;

            Spin offsetX = panel.Find("IDC_TileOffsetX", true) as Spin;
            Spin offsetY = panel.Find("IDC_TileOffsetY", true) as Spin;
            Spin scaleX = panel.Find("IDC_TileScaleX", true) as Spin;
            Spin scaleY = panel.Find("IDC_TileScaleY", true) as Spin;

            Button no = panel.Find("IDC_TileSymmetryNo", true) as Button;
            Button vert = panel.Find("IDC_TileSymmetryVert", true) as Button;
            Button horiz = panel.Find("IDC_TileSymmetryHoriz", true) as Button;
            Button all = panel.Find("IDC_TileSymmetryAll", true) as Button;

            // The nine alignment buttons are tested in turn, and each checked one overwrites the
            // value, so the last checked button in this order wins. With none checked the value
            // stays 0; for example, checked center and right give RIGHT.
            int tileAlign = 0;
            if (leftTop.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_LEFTTOP;
            }
            if (top.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_TOP;
            }
            if (rightTop.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_RIGHTTOP;
            }
            if (left.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_LEFT;
            }
            if (center.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_CENTER;
            }
            if (right.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_RIGHT;
            }
            if (leftBottom.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_LEFTBOTTOM;
            }
            if (bottom.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_BOTTOM;
            }
            if (rightBottom.IsChecked == true)
            {
                tileAlign = (int)SkDef.HSLTilePicAlignmentEnum.HSLENUM_ALIGN_RIGHTBOTTOM;
            }

            // Offsets pass through unscaled, so a spin value of 12 sends 12.0.
            float xOffset = Convert.ToSingle(offsetX.Value);
            float yOffset = Convert.ToSingle(offsetY.Value);

            // Scale spins are percentages, so 150 becomes 1.5 and 100 keeps the tile at 1.0.
            float xScale = Convert.ToSingle(scaleX.Value / 100);
            float yScale = Convert.ToSingle(scaleY.Value / 100);

            // The same last-wins rule applies to symmetry, tested in the order none, horizontal,
            // vertical, all. Horizontal stores FLIP_W and vertical stores FLIP_H, and nothing
            // checked leaves 0.
            int tileFlip = 0;
            if (no.IsChecked == true)
            {
                tileFlip = (int)SkDef.HSLTilePicFlipModeEnum.HSLTILEPIC_FLIP_NONE;
            }
            if (horiz.IsChecked == true)
            {
                tileFlip = (int)SkDef.HSLTilePicFlipModeEnum.HSLTILEPIC_FLIP_W;
            }
            if (vert.IsChecked == true)
            {
                tileFlip = (int)SkDef.HSLTilePicFlipModeEnum.HSLTILEPIC_FLIP_H;
            }
            if (all.IsChecked == true)
            {
                tileFlip = (int)SkDef.HSLTilePicFlipModeEnum.HSLTILEPIC_FLIP_HW;
            }


            HncParameterSet fillParamSet = new HncParameterSet(SetId);

            HncParameterSet brushParamSet = new HncParameterSet((int)SkDef.HSL_SET_PIC_BRUSH);

            // Offset, scale and alignment go under fixed numeric keys 40967 to 40971 on the
            // picture brush set, and the flip value goes under the stretch-style property.
            brushParamSet.SetFloat(40967, 10, xOffset);
            brushParamSet.SetFloat(40968, 10, yOffset);

            brushParamSet.SetFloat(40969, 10, xScale);
            brushParamSet.SetFloat(40970, 10, yScale);

            brushParamSet.SetUInt(40971, 6, tileAlign);
            brushParamSet.SetUInt((int)SkDef.HSL_PROPERTY_BRUSH_PIC_STRETCH_STYLE, 6, tileFlip);
            fillParamSet.SetItemSet(40966, brushParamSet);
            fillParamSet.SetUInt((int)SkDef.HSL_PROPERTY_FILL_BRUSH_TYPE, 6, (int)SkDef.HSLENUM_BRUSH_PIC);

            // The fill set is executed with actionID, then both sets are disposed and the result
            // returned.
            bool succ = frame.ExecuteSetAction(actionID, fillParamSet);

            brushParamSet.Dispose(); brushParamSet = null;
            fillParamSet.Dispose(); fillParamSet = null;

            return succ;
        }
    }
}

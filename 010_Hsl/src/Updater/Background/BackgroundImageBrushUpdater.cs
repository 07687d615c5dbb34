/*
 * Refreshes the background picture fill panel from the current frame's background brush
 * parameters. OnUpdate reads the brush's texture set and pushes its transparency into a slider and
 * a spin. It then uses the texture's fill-type value to choose one of three layouts: no tiling,
 * tiling with alignment, offset, scale and mirror controls, or stretching with edge inset spins.
 * It shows one group of controls and collapses the other. Every lookup is guarded, so a missing
 * frame, helper, parameter set or control just skips that part.
 */
using System;
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Background
{
    class BackgroundImageBrushUpdater : Shape.BrushUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (widget == null)
            {
                return;
            }
            //获取背景框架
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return;
            }

            //获取UIHelper
            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return;
            }
            //获取画笔属性
            HncParameterSetModule.HncParameterSet paraSet = uiHelper.GetParameterSet(HslAppModule.ParameterType.FormatBackgroundPropertyBrush, -1, -1);
            if (paraSet == null)
            {
                return;
            }
            //获取画笔集
            HncParameterSetModule.HncParameterSet paraSetBrush = paraSet.GetItemSet(HslAppModule.BrushParaItemID.AttrBrush);
            if (paraSetBrush == null)
            {
                return;
            }
            //获取画笔纹理属性值
            if (paraSetBrush.ItemExist(HslAppModule.BrushParaItemID.AttrBrushTexture))
            {
                // The texture set is the only source for every control below. Without it nothing
                // is refreshed and the brush is not passed to SetRecentBrush, which otherwise runs
                // after all controls are refreshed, even when the tile-style check is absent.
                HncParameterSetModule.HncParameterSet paraSetTexture = paraSetBrush.GetItemSet(HslAppModule.BrushParaItemID.AttrBrushTexture);
                if (paraSetTexture != null)
                {
                    //图片透明度
                    float alphapara = 0;
                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushTransparency))
                    {
                        HncParameterSetModule.HncParameterSet alphaParameterSet = paraSetTexture.GetItemSet(HslAppModule.BrushParaItemID.AttrBrushTransparency);
                        // The value sits two levels down: the transparency set holds a sub-set
                        // under AttrParaValue + 1, and that sub-set's AttrParaValue item is the
                        // float.
                        if ((alphaParameterSet != null) && alphaParameterSet.ItemExist(HslAppModule.HslCommonParaItem.AttrParaValue + 1))
                        {
                            HncParameterSetModule.HncParameterSet paraSetValue = alphaParameterSet.GetItemSet(HslAppModule.HslCommonParaItem.AttrParaValue + 1);
                            if ((paraSetValue != null) && paraSetValue.ItemExist(HslAppModule.HslCommonParaItem.AttrParaValue))
                            {
                                // The stored fraction is scaled by 100 for display, e.g. 0.25
                                // becomes 25.
                                alphapara = paraSetValue.GetFloat(HslAppModule.HslCommonParaItem.AttrParaValue) * 100;
                            }
                        }
                    }
                    //更新滑块控件
                    INumberEditable alphaSlider = widget.Find("IDC_ImageAlphaSlider", true) as INumberEditable;
                    // The slider and spin receive the same value; either may be absent from the
                    // panel and is then skipped.
                    if (alphaSlider != null)
                    {
                        alphaSlider.Value = alphapara;
                    }
                    //更新Spin
                    INumberEditable alphaSpin = widget.Find("IDC_ImageAlphaSpin", true) as INumberEditable;
                    if (alphaSpin != null)
                    {
                        alphaSpin.Value = alphapara;
                    }

                    //图片填充方式
                    int fillType = -1;
                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushTexture))
                    {
                        // The key read here is AttrBrushTexture again, this time inside the
                        // texture set rather than the brush set.
                        fillType = paraSetTexture.GetInt(HslAppModule.BrushParaItemID.AttrBrushTexture);
                    }
                    Check check = widget.Find("IDC_ImageBrushTileStyle", true) as Check;
                    // All layout and tiling controls are refreshed only when the tile-style check
                    // is found; otherwise only the transparency controls change.
                    if (check != null)
                    {
                        // -1 selects no tiling, 1 selects stretching, and every other value,
                        // including 0, selects tiling. C# matches case 1 by its value even though
                        // it is written after default, so 1 never reaches the tiling branch.
                        switch (fillType)
                        {

                            // No fill mode: the children of both groups are collapsed, so neither
                            // tiling nor stretching controls show, and the tile check is cleared.
                            case -1:
                                {
                                    Linear linear_stretch = widget.Find("IDC_StretchWidgetSet", true) as Linear;
                                    if (linear_stretch != null)
                                    {
                                        foreach (Widget child in linear_stretch.Children)
                                        {
                                            child.Visibility = AttrType.Visibility.Collapsed;
                                        }
                                    }
                                    Linear linear_tile = widget.Find("IDC_TileWidgetSet", true) as Linear;
                                    if (linear_tile != null)
                                    {
                                        foreach (Widget child in linear_tile.Children)
                                        {
                                            child.Visibility = AttrType.Visibility.Collapsed;
                                        }
                                    }
                                    check.IsChecked = false;
                                }
                                break;

                            // Tiling branch: the check is set, and the alignment, offset, scale
                            // and mirror controls are filled before the tile group is shown.
                            default:
                                {
                                    check.IsChecked = true;
                                    //平铺对齐 方式3x3
                                    int iMri = 0;
                                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushAlignment))
                                    {
                                        // Maps each Alignment value to the id of its tile
                                        // alignment button, one button per cell of the 3x3 grid.
                                        Dictionary<int, string> mapMediumPartType = new Dictionary<int, string>(){
                                            {(int)HslAppModule.Alignment.LeftTop, HslAppModule.HslCommonCtrlID.Button_IDC_TileLeftTop},//0
                                            {(int)HslAppModule.Alignment.Top, HslAppModule.HslCommonCtrlID.Button_IDC_TileTop},//1
                                            {(int)HslAppModule.Alignment.RightTop, HslAppModule.HslCommonCtrlID.Button_IDC_TileRightTop},//2
                                            {(int)HslAppModule.Alignment.Left, HslAppModule.HslCommonCtrlID.Button_IDC_TileLeft},//3
                                            {(int)HslAppModule.Alignment.Center, HslAppModule.HslCommonCtrlID.Button_IDC_TileCenter},//4
                                            {(int)HslAppModule.Alignment.Right, HslAppModule.HslCommonCtrlID.Button_IDC_TileRight},//5
                                            {(int)HslAppModule.Alignment.LeftBottom, HslAppModule.HslCommonCtrlID.Button_IDC_TileLeftBottom},//6
                                            {(int)HslAppModule.Alignment.Bottom, HslAppModule.HslCommonCtrlID.Button_IDC_TileBottom},//7
                                            {(int)HslAppModule.Alignment.RightBottom, HslAppModule.HslCommonCtrlID.Button_IDC_TileRightBottom}//8
                                        };
                                        // The loop sits inside this if, so when there is no
                                        // alignment item the nine buttons keep their previous
                                        // checked state.
                                        iMri = paraSetTexture.GetInt(HslAppModule.BrushParaItemID.AttrBrushAlignment);
                                        // Keys are looked up as 0 to Count - 1, that is 0 to 8.
                                        // Only the button whose key equals the stored alignment is
                                        // checked; e.g. a stored 4 checks the button mapped to key
                                        // 4 and unchecks the other eight.
                                        for (int i = 0; i < mapMediumPartType.Count; ++i)
                                        {
                                            string idCtrl = null;
                                            if (mapMediumPartType.TryGetValue(i, out idCtrl))
                                            {
                                                Button button = widget.Find(idCtrl, true) as Button;
                                                if (button != null)
                                                {
                                                    if (iMri == i)
                                                    {
                                                        button.IsChecked = true;
                                                    }
                                                    else
                                                    {
                                                        button.IsChecked = false;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    //偏移量-水平
                                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushOffsetX))
                                    {
                                        // Offsets are copied to the spins unscaled, unlike the
                                        // scale values below.
                                        float fOffsetX = paraSetTexture.GetFloat(HslAppModule.BrushParaItemID.AttrBrushOffsetX);

                                        Spin scaleX = widget.Find(HslAppModule.HslCommonCtrlID.Spin_TileOffsetX, true) as Spin;
                                        if (scaleX != null)
                                        {
                                            scaleX.Value = fOffsetX;
                                        }
                                    }
                                    //偏移量-垂直
                                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushOffsetY))
                                    {
                                        float fOffsetY = paraSetTexture.GetFloat(HslAppModule.BrushParaItemID.AttrBrushOffsetY);

                                        Spin scaleY = widget.Find(HslAppModule.HslCommonCtrlID.Spin_TileOffsetY, true) as Spin;
                                        if (scaleY != null)
                                        {
                                            scaleY.Value = fOffsetY;
                                        }
                                    }
                                    //按比例缩放-水平
                                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushScaleX))
                                    {
                                        float fScaleX = paraSetTexture.GetFloat(HslAppModule.BrushParaItemID.AttrBrushScaleX);

                                        Spin scaleX = widget.Find(HslAppModule.HslCommonCtrlID.Spin_TileScaleX, true) as Spin;
                                        if (scaleX != null)
                                        {
                                            // Scale is stored as a factor and shown multiplied by
                                            // 100, e.g. 1.5 appears as 150.
                                            scaleX.Value = fScaleX * 100;
                                        }
                                    }
                                    //按比例缩放-垂直
                                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushScaleY))
                                    {
                                        float fScaleY = paraSetTexture.GetFloat(HslAppModule.BrushParaItemID.AttrBrushScaleY);

                                        Spin scaleY = widget.Find(HslAppModule.HslCommonCtrlID.Spin_TileScaleY, true) as Spin;
                                        if (scaleY != null)
                                        {
                                            scaleY.Value = fScaleY * 100;
                                        }
                                    }
                                    //镜像方式
                                    List<Tuple<int, string>> listMirrorType = new List<Tuple<int, string>>() {

                                        new Tuple<int,string> (0, HslAppModule.HslCommonCtrlID.Button_IDC_TileSymmetryNo),

                                        new Tuple<int, string>(2,HslAppModule.HslCommonCtrlID.Button_IDC_TileSymmetryHoriz),

                                        new Tuple<int,string>(3,HslAppModule.HslCommonCtrlID.Button_IDC_TileSymmetryVert),
                                    
                                        new Tuple<int,string> (4,HslAppModule.HslCommonCtrlID.Button_IDC_TileSymmetryAll)
                                    
                                    };
                                    // Mirror buttons are matched against fillType itself. The
                                    // values 0, 2, 3 and 4 each map to one button, so fillType 3
                                    // checks only the vertical symmetry button. Any other value
                                    // leaves all four buttons unchecked.
                                    for (int i = 0; i < listMirrorType.Count; ++i)
                                    {
                                        Button button = widget.Find(listMirrorType[i].Item2, true) as Button;
                                        if (button != null)
                                        {
                                            if (listMirrorType[i].Item1 == fillType)
                                            {
                                                button.IsChecked = true;
                                            }
                                            else
                                            {
                                                button.IsChecked = false;
                                            }
                                        }
                                    }

                                    //显示平铺并隐藏拉伸
                                    Linear linear_stretch = widget.Find("IDC_StretchWidgetSet", true) as Linear;
                                    // Visibility is set on each child of the two Linear groups,
                                    // not on the groups themselves. Here the stretch children
                                    // collapse and the tile children become visible.
                                    if (linear_stretch != null)
                                    {
                                        foreach (Widget child in linear_stretch.Children)
                                        {
                                            child.Visibility = AttrType.Visibility.Collapsed;
                                        }
                                    }

                                    Linear linear_tile = widget.Find("IDC_TileWidgetSet", true) as Linear;
                                    if (linear_tile != null)
                                    {
                                        foreach (Widget child in linear_tile.Children)
                                        {
                                            child.Visibility = AttrType.Visibility.Visible;
                                        }
                                    }
                                }
                                break;
                            case 1:
                                {
                                    // Stretch branch: the tile check is cleared even when no
                                    // rectangle item exists, but the spins and visibility are
                                    // updated only if AttrBrushRect is present.
                                    check.IsChecked = false;
                                    //拉伸
                                    if (paraSetTexture.ItemExist(HslAppModule.BrushParaItemID.AttrBrushRect))
                                    {
                                        HncParameterSetModule.HncParameterSet parameterSetStretch = paraSetTexture.GetItemSet(HslAppModule.BrushParaItemID.AttrBrushRect);
                                        // The rectangle set holds four floats under AttrParaValue
                                        // + 0, + 1, + 2 and + 3, feeding the left, top, right and
                                        // bottom spins. Each is multiplied by 100 before display,
                                        // e.g. 0.1 shows as 10.
                                        if (parameterSetStretch.ItemExist(HslAppModule.HslCommonParaItem.AttrParaValue))
                                        {
                                            float fleft = parameterSetStretch.GetFloat(HslAppModule.HslCommonParaItem.AttrParaValue) * 100;

                                            Spin stretchLeftSpin = widget.Find(HslAppModule.HslCommonCtrlID.Spin_StretchLeft, true) as Spin;
                                            if (stretchLeftSpin != null)
                                            {
                                                stretchLeftSpin.Value = fleft;
                                            }
                                        }
                                        // Offset 2 feeds the right spin and offset 1 the top spin,
                                        // so the read order here differs from the key order.
                                        if (parameterSetStretch.ItemExist(HslAppModule.HslCommonParaItem.AttrParaValue + 2))
                                        {
                                            float fright = parameterSetStretch.GetFloat(HslAppModule.HslCommonParaItem.AttrParaValue + 2) * 100;

                                            Spin stretchRightSpin = widget.Find(HslAppModule.HslCommonCtrlID.Spin_StretchRight, true) as Spin;
                                            if (stretchRightSpin != null)
                                            {
                                                stretchRightSpin.Value = fright;
                                            }
                                        }
                                        if (parameterSetStretch.ItemExist(HslAppModule.HslCommonParaItem.AttrParaValue + 1))
                                        {
                                            float ftop = parameterSetStretch.GetFloat(HslAppModule.HslCommonParaItem.AttrParaValue + 1) * 100;

                                            Spin stretchTopSpin = widget.Find(HslAppModule.HslCommonCtrlID.Spin_StretchTop, true) as Spin;
                                            if (stretchTopSpin != null)
                                            {
                                                stretchTopSpin.Value = ftop;
                                            }
                                        }
                                        if (parameterSetStretch.ItemExist(HslAppModule.HslCommonParaItem.AttrParaValue + 3))
                                        {
                                            float fbottom = parameterSetStretch.GetFloat(HslAppModule.HslCommonParaItem.AttrParaValue + 3) * 100;
                                            Spin stretchBottomSpin = widget.Find(HslAppModule.HslCommonCtrlID.Spin_StretchBottom, true) as Spin;
                                            if (stretchBottomSpin != null)
                                            {
                                                stretchBottomSpin.Value = fbottom;
                                            }
                                        }

                                        //隐藏平铺并显示拉伸
                                        Linear linear_tile = widget.Find("IDC_TileWidgetSet", true) as Linear;
                                        // This mirrors the tiling branch: the tile children
                                        // collapse and the stretch children become visible.
                                        if (linear_tile != null)
                                        {
                                            foreach (Widget child in linear_tile.Children)
                                            {
                                                child.Visibility = AttrType.Visibility.Collapsed;
                                            }
                                        }

                                        Linear linear_stretch = widget.Find("IDC_StretchWidgetSet", true) as Linear;
                                        if (linear_stretch != null)
                                        {
                                            foreach (Widget child in linear_stretch.Children)
                                            {
                                                child.Visibility = AttrType.Visibility.Visible;
                                            }
                                        }
                                    }
                                }
                                break;

                        }

                    }
                    //保存图片填充最近色
                    uiHelper.SetRecentBrush(paraSetBrush, false);
                }
            }
        }
    }
}

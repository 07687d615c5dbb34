/*
 * Reacts to a tab switch in a fill panel by applying the fill kind that tab stands for. It applies
 * to the shape fill, or to the text font fill when isTextTab is set. Tab 0 runs a named empty-fill
 * actor. Tabs 1 to 5 fetch the UI helper's recent brush of a mapped type and execute it. Tab 6
 * runs the chart automatic fill actor. Any other index, or a missing sender, frame or helper,
 * yields false.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using tile = Hnc.Controls.Widgets.Tab;
using spin = Hnc.Controls.Widgets.Spin;
using HncParameterSetModule;
using Hnc.Office.Util;
using Hsl.Define;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 转换填充标签
    /// </summary>
    class FillTabActor : HslFrameActor
    {
        /// <summary>
        /// False here, so every branch drives the shape variants; setting it true switches each
        /// branch to the text actor, text brush slot and text font fill action.
        /// </summary>
        protected bool isTextTab = false;

        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }

            tile tile = args.Sender as tile;
            if (tile == null)
            {
                return false;
            }

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            HslAppModule.HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return false;
            }


            int selectedIndex = tile.SelectedIndex;
            if (selectedIndex == 0)
            {
                if (isTextTab)
                {
                    return HslApp.ActorManager.Run("TextFillEmpty", null);
                }
                else
                {
                    return HslApp.ActorManager.Run("FillEmpty", null);
                }
            }
            else if (selectedIndex >= 1 && selectedIndex <= 5)
            {
                int brushType = -1;
                // Tabs 1 and 2 use their index as the brush type, while 3, 4 and 5 map to texture,
                // picture and 6; for example tab 5 asks for recent brush type 6.
                switch (selectedIndex)
                {
                    case 3:
                        brushType = (int)SkDef.HSLENUM_BRUSH_TEXTURE;
                        break;
                    case 4:
                        brushType = (int)SkDef.HSLENUM_BRUSH_PIC;
                        break;
                    case 5:
                        brushType = 6;
                        break;
                    default:
                        brushType = selectedIndex;
                        break;
                }
                // The third argument is 1 for text and 0 for shape; a null brush ends the run with
                // false and no action.
                HncParameterSet brushParamSet = uiHelper.GetRecentBrush(brushType, false, isTextTab ? 1 : 0);
                if (brushParamSet == null)
                {
                    return false;
                }

                bool succ = false;
                if (isTextTab)
                {
                    succ = frame.ExecuteSetAction((int)SkDef.HSL_ACTION_TXTCURSOR_FONT_FILL, brushParamSet);
                }
                else
                {
                    succ = frame.ExecuteSetAction((int)SkDef.HSL_ACTION_SHAPE_FILL, brushParamSet);
                }

                // The recent brush is disposed after the action whether or not it succeeded.
                brushParamSet.Dispose(); brushParamSet = null;

                return succ;
            }
            else if (selectedIndex == 6)
            {
                // Chart auto fill is only attempted when a chart form is selected, -1 meaning
                // none.
                if (uiHelper.GetSelectedChartForm() == -1)
                {
                    return false;
                }

                return HslApp.ActorManager.Run("ChartFillAuto", null);
            }
            return false;
        }
    }
}

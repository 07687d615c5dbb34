/*
 * Reacts to a tab switch in a line panel by applying the outline kind that tab stands for. It
 * applies to the shape line, or to the text font outline when isTextTab is set. Tab 0 runs a named
 * empty-outline actor. Tabs 1 and 2 put the helper's recent brush into a pen set and execute it.
 * Tab 3 runs the chart automatic line actor when a chart form is selected. Other indexes, or a
 * missing sender, frame or helper, give false.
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
    /// 转换线条标签
    /// </summary>
    class LineTabActor : HslFrameActor
    {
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
                    return HslApp.ActorManager.Run("TextOutlineEmpty", null);
                }
                else
                {
                    return HslApp.ActorManager.Run("OutlineEmpty", null);
                }
            }
            else if (selectedIndex >= 1 && selectedIndex <= 2)
            {
                // The tab index doubles as the brush type. The second argument is true here, where
                // the fill tab passes false, and the third is 1 for text and 0 for shape.
                HncParameterSet brushParamSet = uiHelper.GetRecentBrush(selectedIndex, true, isTextTab?1:0);
                if (brushParamSet == null)
                {
                    return false;
                }

                HncParameterSet penParamSet;
                if (isTextTab)
                {
                    // The brush is placed as pen content into the current outline set of the
                    // matching kind. When the helper returns none, a new empty line set is used.
                    penParamSet = uiHelper.GetParameterSet(HslAppModule.ParameterType.TextOutline, -1, -1);
                }
                else
                {
                    penParamSet = uiHelper.GetParameterSet(HslAppModule.ParameterType.ShapeOutline, -1, -1);
                }
                if (penParamSet == null)
                {
                    penParamSet = new HncParameterSet((int)SkDef.HSL_SET_LINE);
                }
                penParamSet.SetItemSet((int)SkDef.HSL_PROPERTY_LINE_PEN_CONTENT, brushParamSet);
                bool succ = frame.ExecuteSetAction(isTextTab ? (int)SkDef.HSL_ACTION_TXTCURSOR_FONT_OUTLINE : (int)SkDef.HSL_ACTION_SHAPE_LINE, penParamSet);
                
                penParamSet.Dispose(); penParamSet = null;

                return succ;
            }
            else if (selectedIndex == 3)
            {
                if (uiHelper.GetSelectedChartForm() == -1)
                {
                    return false;
                }
                return HslApp.ActorManager.Run("ChartLineAuto", null);
            }
            return false;
        }
    }
}

/*
 * Fills numeric widgets from a (has value, value) pair, where a false flag puts the widget in its
 * don't-care state. HslNumberEditableUpdater serves any INumberEditable and by default gets the
 * pair from the UI helper's GetValue for the updater's ActionId. BackgroundSolidBrushUpdater
 * overrides the pair source to report the background's solid-color opacity as a percentage.
 * GradientStyleUpdater picks the UI helper's gradient-style query that fits its ParameterType and
 * pen flag.
 */
using System.Collections.Generic;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using System.Windows;
using HslAppModule;
using Hsl.Define;
using Hsl.Updater.Background;
using Hsl.Updater;
using HncParameterSetModule;
using Hsl.Updater.Shape;

namespace Hsl.Updater
{
    internal class HslNumberEditableUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            // Widgets that don't implement INumberEditable are ignored.
            if (!(widget is INumberEditable))
            {
                return;
            }

            INumberEditable numberEditable = widget as INumberEditable;
            KeyValuePair<bool, float> keyValue = OnGetValue();
            // When Key is false only IsDontCare is set, and the widget's Value keeps its previous
            // number.
            if (keyValue.Key)
            {
                numberEditable.Value = keyValue.Value;
            }
            else
            {
                 numberEditable.IsDontCare = true;
            }
        }

        /// <summary>
        /// Returns Key false and value 0 when there is no frame or UI helper, otherwise the
        /// helper's value for this updater's ActionId.
        /// </summary>
        protected virtual KeyValuePair<bool, float> OnGetValue()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }

            return uiHelper.GetValue(ActionId);
        }
    }
}


namespace Hsl.Updater.Background
{
    internal class BackgroundSolidBrushUpdater : HslNumberEditableUpdater
    {
        /// <summary>
        /// Reads the opacity of the background's simple solid color, walking brush, color and
        /// simple color sets; any missing level yields Key false.
        /// </summary>
        protected override KeyValuePair<bool, float> OnGetValue()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }

            HncParameterSetModule.HncParameterSet backgroundBrushPara = uiHelper.GetBackgroundBrushSet();
            if (backgroundBrushPara == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }
            if(!backgroundBrushPara.ItemExist((int)SolidBrushParameterItemType.ITEM_TYPE_COLOR))
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }

            HncParameterSetModule.HncParameterSet paraSetBgColor = backgroundBrushPara.GetItemSet((int)SolidBrushParameterItemType.ITEM_TYPE_COLOR);
            if (paraSetBgColor == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }
            if (!paraSetBgColor.ItemExist((int)HslColorType.TYPE_SIMPLE_COLOR))
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }
            
            HncParameterSetModule.HncParameterSet paraSimpleColor = paraSetBgColor.GetItemSet((int)HslColorType.TYPE_SIMPLE_COLOR);
            if (paraSimpleColor == null)
            {
                return new KeyValuePair<bool, float>(false, 0.0f);
            }
            if(paraSimpleColor.ItemExist((int)HslColorType.OPACITY))
            {
                // Opacity is scaled to a percentage, for example 0.5 becomes 50.
                float value = paraSimpleColor.GetFloat((int)HslColorType.OPACITY) * 100.0f;
                return new KeyValuePair<bool, float>(true, value);
            }
           
            return new KeyValuePair<bool, float>(false, 0.0f);
        }
    }
}


namespace Hsl.Updater.Shape
{
    /// <summary>
    /// Returns a gradient style for the brush kind in type, with IsPen passed to the UI helper's
    /// matching query.
    /// </summary>
    internal class GradientStyleUpdater : HslUpdater
    {
        protected ParameterType type { get; set;}
        /// <summary>
        /// Passed to whichever gradient-style query type selects.
        /// </summary>
        protected bool IsPen = false;
        protected virtual int GetStyle()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return -1;
            }
            HslUIHelper uiHelper = frame.GetUIHelper();
            if (uiHelper == null)
            {
                return -1;
            }
            int style = -1;
            // Plain and line gradients, text and text-outline gradients, and chart-marker
            // gradients each use their own helper call; any other type leaves style at -1.
            switch(type) 
            {
                case HslAppModule.ParameterType.GRADIENT_BRUSH:
                case HslAppModule.ParameterType.LINE_GRADIENT_BRUSH:
                    {
                        style = uiHelper.GetGradientStyle((bool)IsPen);
                    }
                    break;
                case HslAppModule.ParameterType.TEXT_GRADIENT_BRUSH:
                case HslAppModule.ParameterType.TEXT_OUTLINE_GRADIENT_BRUSH:
                    {
                        style = uiHelper.GetTextGradientStyle((bool)IsPen);
                    }
                    break;
                case HslAppModule.ParameterType.CHART_MARKERS_GRADIENT_BRUSH:
                case HslAppModule.ParameterType.CHART_MARKERS_LINE_GRADIENT_BRUSH:
                    {
                        style = uiHelper.GetChartMarkerGradientStyle((bool)IsPen);
                    }
                    break;
            }
            return style;
        }
    }
}

/*
 * Handles chart analysis-line commands (trendlines, error bars, up-down bars) by running the base
 * action and then revealing the object property workspace. The two option flows read the selected
 * chart form and series count from the frame's UI helper. When the form is outside the ranges they
 * treat specially and more than one series exists, a series picker runs first and can write the
 * chosen series index into the parameter set. After base execution, the trendline option variant
 * selects its tab at once, while the error bar option queues that step on the dispatcher. Most
 * classes here are empty and inherit all behaviour from HslActor.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Controls.Views;
using Hnc.Controls.AttrType;
using Hnc.Controls.Panels;
using HslAppModule;

namespace Hsl.Actor.Chart
{
    /// <summary>
    /// Shared helpers for trendline and error bar commands: a series picker dialog and a workspace
    /// tab selector.
    /// </summary>
    class ChartAnalyzeLineBaseActor : HslActor
    {
        /// <summary>
        /// Shows the trendline/error bar series dialog on the caller's parameter set. On OK, if the
        /// dialog's set holds an IdentityLow entry, that integer is copied into UInt32_1 of the
        /// caller's set. Returns true on OK even when no index was present, so callers continue
        /// with whatever UInt32_1 already holds.
        /// </summary>
        protected bool ShowSelectSeriesDlg(HncParameterSetModule.HncParameterSet set, bool isTrendline)
        {
            AddTrendlineDlg dlg = new AddTrendlineDlg(HslApp.ControlEngine, (Int32)HslHelper.StringTable.ChartTrendlineOption, isTrendline);
            dlg.Set = set;
            // ShowDialog yields a nullable bool; both false and null (closed without a result)
            // fall through to return false.
            bool? isOk = dlg.ShowDialog();
            if(isOk == true)
            {
                int index;
                if (dlg.Set.ItemExist((int)HncParameterSetModule.IdentityDefine.IdentityLow))
                {
                    index = dlg.Set.GetInt((int)HncParameterSetModule.IdentityDefine.IdentityLow);
                    set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, 9, index);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Opens the object property workspace and, if its shape property view is a Tab, selects
        /// the child whose Id matches the trendline or error bar page. If the workspace, the view
        /// or a matching child is missing, the current selection is left as it is.
        /// </summary>
        protected void ShowWorkspace(bool isTrendline)
        {
            
            HslFrame frame = HslApp.Instance.Current;
            FrameWindow window = frame.FrameWindow;

            // Shows the object property workspace; if it is not found, item stays null and no
            // tab is looked up.
            WorkspaceItem item = window.WorkspaceManager.Find("IDC_ObjectProperty", false) as WorkspaceItem;
            if (item != null)
            {
                item.VisibilityStatus = Visibility.Show;
            }
            IView tabView = item != null ? item.Find("IDC_ShapeProperty", true) : null;
            Tab tab = null;
            // A view that exists but is not a Tab leaves tab null, so the method returns before
            // touching any selection.
            if (tabView is Tab)
            {
                tab = tabView as Tab;
            }
            if (tab == null)
            {
                return;
            }
            string trendBarId = isTrendline ? "IDC_Trendline" : "IDC_ErrorBar";
            // The search begins at child 6, so a matching child at positions 0 to 5 is never
            // selected. With 6 or fewer children the loop body never runs.
            int startIndex = 6;
            for (int i = startIndex; i < tab.Children.Count; i++)
            {
                if (tab.Children[i].Id == trendBarId)
                {
                    tab.SelectedIndex = i;
                    break;
                }
            }
        }
    }

    class ChartTrendlineBaseActor : ChartAnalyzeLineBaseActor
    {
        /// <summary>
        /// Trendline flow: classify the chart form, optionally ask which series to use, record
        /// whether this is the option variant, run the base action unless skipped, then show the
        /// workspace for the option variant. Returns false only when there is no frame or helper,
        /// or when the picker is cancelled.
        /// </summary>
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            // True only for ChartTrendlineOptionActor, which reaches this method through
            // ChartTrendlineLinearActor.
            bool bIsOption = this is ChartTrendlineOptionActor;

            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return false;
            }
            HslUIHelper helper = currentFrame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }
            int chartForm = helper.GetSelectedChartForm();
            bool isLineForm = false, is3DColumnForm = false;
            // Ranges are half-open: form 250 sets isLineForm, form 20000 sets is3DColumnForm, and
            // form 500 or 36000 sets neither, so only the last kind can trigger the picker.
            if(chartForm >= 100 && chartForm < 360)
            {
                isLineForm = true;
            }
            else if(chartForm >= 10000 && chartForm < 36000)
            {
                is3DColumnForm = true;
            }
            //仅选中一个数据系列时，不弹专用对话框
            if (isLineForm == false && is3DColumnForm == false && helper.GetChartSeriesCount() > 1)
            {
                 // A cancelled picker ends the command here without applying the trendline.
                 if (this.ShowSelectSeriesDlg(set, true) == false)
                 {
                     return false;
                 }
            }
            bool bRet = true;

            // UInt32_0 tells the executed action whether it came from the option variant (1) or a
            // plain trendline command (0).
            set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_0, 9, bIsOption ? 1 : 0);

            // Only the option variant on a 3D column form skips base execution; bRet then stays
            // true and only the workspace is shown.
            if (is3DColumnForm == false || bIsOption == false)
            {
                // With exactly one series the picker was not shown, so series index 0 is written
                // explicitly into UInt32_1.
                if (helper.GetChartSeriesCount() == 1)
                {
                    set.SetUInt((Int32)HncParameterSetModule.IdentityDefine.UInt32_1, 9, 0);
                }
                bRet = base.OnExecute(set);
            }

            if (bIsOption == true)
            {
                // Runs whether or not base execution succeeded, so the workspace appears even
                // after a failed action.
                this.ShowWorkspace(true);
            }
            return bRet;
        }
    }

    /// <summary>设置趋势线-->无趋势线
    /// </summary>
    class ChartTrendlineNoneActor : HslActor
    {
       
    }

    /// <summary>设置趋势线-->线性趋势线
    /// </summary>
    class ChartTrendlineLinearActor : ChartTrendlineBaseActor
    {
        
    }

    /// <summary>设置趋势线-->指数趋势线
    /// </summary>
    class ChartTrendlineExpActor : ChartTrendlineBaseActor
    {

    }
    /// <summary>设置趋势线-->线性预测趋势线
    /// </summary>
    class ChartTrendlineLinearForecastActor : ChartTrendlineBaseActor
    {

    }

    /// <summary>设置趋势线-->移动平均趋势线
    /// </summary>
    class ChartTrendlineMovingAvgActor : ChartTrendlineBaseActor
    {

    }

    /// <summary>打开趋势线选项
    /// </summary>
    class ChartTrendlineOptionActor : ChartTrendlineLinearActor
    {

    }

    /// <summary>误差线-->无线条
    /// </summary>
    class ChartErrorBarNoneActor : HslActor
    {

    }

    /// <summary>误差线-->标准误差线
    /// </summary>
    class ChartErrorBarStandardActor : HslActor
    {

    }

    /// <summary>误差线-->百分比误差线
    /// </summary>
    class ChartErrorBarPercentActor : HslActor
    {

    }

    /// <summary>误差线-->标准偏差误差线
    /// </summary>
    class ChartErrorBarDeviationActor : HslActor
    {

    }

    /// <summary>打开误差线选项
    /// </summary>
    class ChartErrorBarOptionActor : ChartAnalyzeLineBaseActor
    {
        /// <summary>
        /// Error bar option flow: classify the chart form, show the picker when needed, run the
        /// base action unless the chart is a radar form, then queue the workspace step. Returns
        /// false when the frame or helper is missing or the picker is cancelled.
        /// </summary>
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            HslFrame currentFrame = HslApp.Instance.Current;
            if (currentFrame == null)
            {
                return false;
            }
            HslUIHelper helper = currentFrame.GetUIHelper();
            if (helper == null)
            {
                return false;
            }

            int chartForm = helper.GetSelectedChartForm();
            bool isNotStackedlChart = false, isRadarChart =  false;
            // Forms in [100, 360) set isNotStackedlChart and forms in [36000, 40000) set
            // isRadarChart. For form 37000 the picker and base execution are both skipped, yet the
            // workspace step is still queued and true is returned.
            if (chartForm >= 100 && chartForm < 360)
            {
                isNotStackedlChart = true;
            }
            else if (chartForm >= 36000 && chartForm < 40000)
            {
                isRadarChart = true;
            }

            bool bRet = true;
            //仅选中一个数据系列时，不弹专用对话框
            if (isNotStackedlChart == false && isRadarChart == false && helper.GetChartSeriesCount() > 1)
            {
                bRet = this.ShowSelectSeriesDlg(set, false);
                if(bRet == false)
                {
                    return bRet;
                }
            }
            if (isRadarChart == false)
            {
                bRet = base.OnExecute(set);
            }
            //延时执行
            HslApp.ControlEngine.FrameSite.CurrentFrame.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.ShowWorkspace(false);
            }), System.Windows.Threading.DispatcherPriority.Background);

            return bRet;
        }
    }

    /// <summary>设置折线-->无线条
    /// </summary>
    class ChartLineNoneActor : HslActor
    {

    }

    /// <summary>打开垂直线
    /// </summary>
    class ChartDropLineActor : HslActor
    {

    }

    /// <summary>打开高低点连线
    /// </summary>
    class ChartHightLowLineActor : HslActor
    {

    }
    class ChartSeriesLineActor : HslActor
    {

    }
    class ChartDropHightLowLineActor : HslActor
    {

    }

    /// <summary>打开涨跌柱线
    /// </summary>
    class ChartUpDownBarActor : HslActor
    {
    }

    /// <summary>设置涨跌柱-->无线条
    /// </summary>
    class ChartUpDownBarNoneActor : HslActor
    {
    }

    /// <summary>打开涨跌柱选项
    /// </summary>
    class ChartUpDownBarOptionActor : HslActor
    {
        /// <summary>
        /// Runs the base action first and, only on success, opens the object property workspace and
        /// checks that its shape property view is a Tab. No tab page is selected here.
        /// </summary>
        protected override bool OnExecute(HncParameterSetModule.HncParameterSet set)
        {
            bool bRet = base.OnExecute(set);

            if (bRet == true)
            {
                HslFrame frame = HslApp.Instance.Current;
                FrameWindow window = frame.FrameWindow;

                // If the workspace is not found, item is null and no tab is looked up.
                WorkspaceItem item = window.WorkspaceManager.Find("IDC_ObjectProperty", false) as WorkspaceItem;
                if (item != null)
                {
                    item.VisibilityStatus = Visibility.Show;
                }
                IView tabView = item != null ? item.Find("IDC_ShapeProperty", true) : null;
                Tab tab = null;
                if (tabView is Tab)
                {
                    tab = tabView as Tab;
                }
                if (tab == null)
                {
                    // False at this point reports the missing tab; the base action has already
                    // been executed and is not undone.
                    return false;
                }
            }

            return bRet;
        }
    }
}

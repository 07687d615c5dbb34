/*
 * Connects the chart data-selection dialog to the chart engine. OnInit subscribes one handler to
 * each dialog edit event, right after the base call and with Dlg cast to ChartDataSelectionDlg.
 * Each handler packs its values into a fresh parameter set, runs one engine action, disposes the
 * set and calls ApplyChartResult. ApplyChartResult reads the engine's state back, converts it to a
 * dialog set through the converter defined at the end, and replaces the dialog's set. The
 * converter's slot numbers are the ones the dialog and ChangeDataRange read, such as slot 6 for
 * the range direction.
 */
using System;
using Hcl.Dialog;

namespace Hcl.Actor.Chart
{
    using HncParameterSetModule;
    using HclDlgApp = Hcl.HclDlgApp;
    using Hnc.Controls;
    using Hnc.Office.Dlg;
    using Hnc.Maths.InterOp;

    internal class ChartDataDlgActor:HclDlgActor
    {
        protected override bool OnInit(HclCommand command)
        {
            // The base result is returned unchanged, and the nine handlers are attached even when
            // it is false. Dlg must therefore already be a ChartDataSelectionDlg here, or the cast
            // throws.
            bool ret = base.OnInit(command);
            ((ChartDataSelectionDlg)Dlg).ChangeSeriesDirection += new Action<int>(ChartDataDlgActor_ChangeSeriesDirection);
            ((ChartDataSelectionDlg)Dlg).ChangeDataRange += new Action<string>(ChartDataDlgActor_ChangeDataRange);
            ((ChartDataSelectionDlg)Dlg).ChangeCategoryAxis += new Action<int, string>(ChartDataDlgActor_ChangeCategoryAxis);
            ((ChartDataSelectionDlg)Dlg).AddSeries += new Action(ChartDataDlgActor_AddSeries);
            ((ChartDataSelectionDlg)Dlg).DelSeries += new Action<int>(ChartDataDlgActor_DelSeries);
            ((ChartDataSelectionDlg)Dlg).ChangeOrderSeries += new Action<int, int, bool>(ChartDataDlgActor_ChangeOrderSeries);
            ((ChartDataSelectionDlg)Dlg).ChangeXvalue += new Action<int, string>(ChartDataDlgActor_ChangeXvalue);
            ((ChartDataSelectionDlg)Dlg).ChangeName += new Action<int, string>(ChartDataDlgActor_ChangeName);
            ((ChartDataSelectionDlg)Dlg).ChangeBubbleSize += new Action<int, string>(ChartDataDlgActor_ChangeBubbleSize);
            return ret;
        }

        /// <summary>
        /// Sends the bubble-size text for the series at index to the engine, then refreshes the
        /// dialog with changeRange false.
        /// </summary>
        private void ChartDataDlgActor_ChangeBubbleSize(int index, string obj)
        {
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetString((int)ICHART_PARA.ICPID_InputValue, obj);
            // The series index travels in the input line index slot; for example, editing the
            // third series sends InputLineIndex 2 together with the edited text.
            set.SetInt((int)ICHART_PARA.ICPID_InputLineIndex, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeBubbleSize, set);
            // The set is disposed as soon as the action has run. ApplyChartResult builds its own
            // set, so nothing reads this one afterwards.
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// Same flow as the bubble-size handler, but the text is the series name and the action is
        /// ICA_ChangeName.
        /// </summary>
        private void ChartDataDlgActor_ChangeName(int index, string obj)
        {
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetString((int)ICHART_PARA.ICPID_InputValue, obj);
            set.SetInt((int)ICHART_PARA.ICPID_InputLineIndex, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeName, set);
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// Same flow, with the X values text and ICA_ChangeXvalue.
        /// </summary>
        private void ChartDataDlgActor_ChangeXvalue(int index, string obj)
        {
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetString((int)ICHART_PARA.ICPID_InputValue, obj);
            set.SetInt((int)ICHART_PARA.ICPID_InputLineIndex, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeXvalue, set);
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// Moves the series at targetIndex to destIndex. isPlusOrder is sent as 1 or 0, so the
        /// engine receives three integers and no text.
        /// </summary>
        private void ChartDataDlgActor_ChangeOrderSeries(int targetIndex, int destIndex, bool isPlusOrder)
        {
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetInt((int)ICHART_PARA.ICPID_InputLineIndex, 5, targetIndex);
            set.SetInt((int)ICHART_PARA.ICPID_OutputLineIndex, 5, destIndex);
            set.SetInt((int)ICHART_PARA.ICPID_PlusOrder, 5, isPlusOrder ? 1 : 0);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeOrderSeries, set);
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// Removes the series at index obj and refreshes the dialog.
        /// </summary>
        private void ChartDataDlgActor_DelSeries(int obj)
        {
            var set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetInt((int)ICHART_PARA.ICPID_InputLineIndex, 5, obj);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeDelSeries, set);
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// Sends an empty parameter set, so the action id alone tells the engine what to do.
        /// </summary>
        private void ChartDataDlgActor_AddSeries()
        {
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(SetId);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeAddSeries, set);
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// Unlike the per-series handlers, this writes the text to ICPID_InputLine rather than
        /// ICPID_InputValue and runs ICA_ChangeInputLine.
        /// </summary>
        private void ChartDataDlgActor_ChangeCategoryAxis(int index, string obj)
        {
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetString((int)ICHART_PARA.ICPID_InputLine, obj);
            set.SetInt((int)ICHART_PARA.ICPID_InputLineIndex, 5, index);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeInputLine, set);
            set.Dispose();
            set = null;
            ApplyChartResult(false);   //计算对话框的值
        }

        /// <summary>
        /// 更改数据范围项
        /// </summary>
        void ChartDataDlgActor_ChangeDataRange(string obj)
        {
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(SetId);
            // The converter maps dialog slot 6 to ICPID_RangeDirection, so this reads the current
            // direction, which is resent together with the new range.
            int nInvalid = Dlg.Set.GetInt(6);
            // Exactly one input range is sent, so the array count is 1.
            set.SetInt((int)ICHART_PARA.ICPID_InputArrayNumber, 5, 1);
            set.SetString((int)ICHART_PARA.ICPID_SourceDataRange, obj);
            set.SetInt((int)ICHART_PARA.ICPID_RangeDirection, 5, nInvalid);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeDataRange, set);
            set.Dispose();
            set = null;
            // Only this handler and the direction handler pass true; every per-series handler
            // passes false.
            ApplyChartResult(true);     //计算对话框的值
        }

        /// <summary>
        /// 切换系列产生方向按钮
        /// </summary>
        void ChartDataDlgActor_ChangeSeriesDirection(int obj)
        {
            // Only the new direction is sent to ICA_ChangeRange; the range text is not resent.
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet(SetId);
            set.SetInt((int)ICHART_PARA.ICPID_RangeDirection, 5, obj);
            HclAppModule.HclActionManager.GetInstance().ExecuteAction(Marker, (int)IActionID.ICA_ChangeRange, set);
            set.Dispose();
            set = null;
            ApplyChartResult(true);     //计算对话框的值
        }

        /// <summary>
        /// 获取当前图表数据对话框信息
        /// </summary>
        /// <param name="changeRange"></param>
        private void ApplyChartResult(bool changeRange)
        {
            // The state is read through GetDefault of ICA_ChangeDataRange whichever action just
            // ran, so every handler refreshes from the same kind of snapshot.
            HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(SetId);
            HclAppModule.HclActionManager.GetInstance().GetDefault(Marker, (int)IActionID.ICA_ChangeDataRange, engineSet);
            if (null != engineSet)
            {
                // The converter maps engine items back to dialog slots. A null result leaves the
                // dialog's current set and status untouched.
                HncParameterSetModule.HncParameterSet locDlgSet = OnCreateParameterSetConverter().ToDlgSet(engineSet);
                if (null != locDlgSet)
                {
                    // OnUpdateDlgSet can adjust the new set before it becomes Dlg.Set, and the
                    // status call runs only after the set has been replaced.
                    OnUpdateDlgSet(locDlgSet);
                    Dlg.Set = locDlgSet;
                    (Dlg as ChartDataSelectionDlg).ChangeRangeAndDirectionStatus(changeRange);
                }
            }
            // Only the engine set is disposed here; the converted set stays in use as Dlg.Set.
            engineSet.Dispose();
            engineSet = null;
        }
        #region Convert DlgSet <--> ENGINESet
        /// <summary>
        /// Each Add pairs a dialog slot with an engine parameter id and repeats the same type code
        /// on both sides.
        /// </summary>
        protected override Hnc.Office.Dlg.IParameterSetConverter OnCreateParameterSetConverter()
        {
            var converter = new ParameterSetConverter(0, SetId);
            converter.Add(5, 1, (int)ICHART_PARA.ICPID_SourceDataRange, 1, false, IVALUERIGHT);
            converter.Add(0, 1, (int)ICHART_PARA.ICPID_InputLine, 1, false, IVALUERIGHT);
            converter.Add(1, 5, (int)ICHART_PARA.ICPID_NSeriesIndex, 5, false, IVALUERIGHT);
            converter.Add(2, 32769, (int)ICHART_PARA.ICPID_ItemArray_Category, 32769, false, IVALUERIGHT);
            converter.Add(3, 32769, (int)ICHART_PARA.ICPID_ItemArray_SeriesName, 32769, false, IVALUERIGHT);
            converter.Add(4, 5, (int)ICHART_PARA.ICPID_SeriesNumber, 5, false, IVALUERIGHT);
            converter.Add(6, 5, (int)ICHART_PARA.ICPID_RangeDirection, 5, false, IVALUERIGHT);
            converter.Add(7, 5, (int)ICHART_PARA.ICPID_InputArrayNumber, 5, false, IVALUERIGHT);
            converter.Add(8, 32769, (int)ICHART_PARA.ICPID_ItemArray_Series, 32769, false, IVALUERIGHT);
            converter.Add(10, 32769, (int)ICHART_PARA.ICPID_ItemArray_Xvalue, 32769, false, IVALUERIGHT);
            converter.Add(11, 32769, (int)ICHART_PARA.ICPID_ItemArray_Yvalue, 32769, false, IVALUERIGHT);
            converter.Add(9, 5, (int)ICHART_PARA.ICPID_ErrInputLine, 5, false, IVALUERIGHT);
            converter.Add(12, 32769, (int)ICHART_PARA.ICPID_ItemArray_Bubblesize, 32769, false, IVALUERIGHT);
            return converter;
        }
        #endregion
    }

    /// <summary>
    /// Empty actor; all of its behavior comes from HclParamActor.
    /// </summary>
    internal class ConvertChartActor : HclParamActor { }
}

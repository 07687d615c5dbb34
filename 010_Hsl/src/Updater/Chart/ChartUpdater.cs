/*
 * Drives the chart trendline dialog controls from the current frame's trendline parameter set.
 * Each set-reading updater gets HslApp.Instance.Current, then its UI helper, then a set from
 * GetChartSet(ParameterType.TRENDLINE), and reads numbered items from it. It disposes any set it
 * obtained before returning. Item 40961 holds the selected type index: it picks the radio and also
 * gates the two spin controls, each enabled for one type value only. The checkable updaters
 * declare nothing, so their behaviour is whatever HslCheckableUpdater provides.
 */
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Manager;
using HslAppModule;
using Hnc.Controls.Views;

namespace Hsl.Updater.Chart
{
    class ChartTrendlineNoneUpdater : HslCheckableUpdater
    {
    }

    class ChartTrendlineLinearUpdater : HslCheckableUpdater
    {
    }

    class ChartTrendlineExpUpdater : HslCheckableUpdater
    {
    }

    class ChartTrendlineLinearForecastUpdater : HslCheckableUpdater
    {
    }

    class ChartTrendlineMovingAvgUpdater : HslCheckableUpdater
    {
    }

    class ChartTrendlineOptionUpdater : HslUpdater
    {
        /// <summary>
        /// With no current frame the widget's IsEnabled is left as it was, not forced off.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;

            widget.IsEnabled = frame.IsEnabledAction(47672, true);
        }
    };

    class TrendlineTypeUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// The base update runs first and sets the selection; then the sibling radios are adjusted.
        /// IDC_TrendlineType_MovingAvg is enabled only when the chart has more than two categories
        /// (3 enables it, 2 disables it). The Exp and Power radios are disabled whenever
        /// GetTrendlineErrData returns true. Radios with other ids are untouched, and a widget that
        /// is not a Radio gets only the base update.
        /// </summary>
        public override void Update(Widget widget, int flag)
        {
            base.Update(widget, flag);

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return;

            Radio radio = widget as Radio;
            if (radio != null)
            {
                IList<Radio> siblings = radio.GetSiblings();
                foreach (Radio button in siblings)
                {
                    if (button.Id == "IDC_TrendlineType_MovingAvg")
                    {
                        button.IsEnabled = helper.GetChartCategoryCount() > 2;
                    }
                    else if (button.Id == "IDC_TrendlineType_Exp" || button.Id == "IDC_TrendlineType_Power")
                    {
                        button.IsEnabled = !helper.GetTrendlineErrData();
                    }
                }
            }
        }
        /// <summary>
        /// Returns item 40961 of the trendline set, cast from uint, as the selected index. It
        /// returns -1 when the frame, helper, set or item is missing. The set is disposed on every
        /// path that obtained one.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return -1;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return -1;

            HncParameterSetModule.HncParameterSet set = helper.GetChartSet(ParameterType.TRENDLINE);
            if (set == null)
            {
                return -1;
            }

            if (set.ItemExist(40961) == false)
            {
                set.Dispose();
                set = null;
                return -1;
            }

            int trendlineType = (int)set.GetUInt(40961);
            set.Dispose();
            set = null;
            return trendlineType;
        }
    };

    class TrendlinePolynomialOrderUpdater : HslUpdater
    {
        /// <summary>
        /// The spin is live only for type value 3. If item 40961 is missing or holds any other
        /// value, the spin is reset to 2 and disabled. Otherwise it is enabled and shows item
        /// 40963, which defaults to 2 when absent.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            // Widgets that do not implement INumberEditable are ignored.
            INumberEditable spin = widget as INumberEditable;
            if (spin == null) return;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return;

            HncParameterSetModule.HncParameterSet set = helper.GetChartSet(ParameterType.TRENDLINE);
            if (set == null)
            {
                return;
            }

            if (set.ItemExist(40961) == false ||
                set.GetUInt(40961) != 3)
            {
                spin.Value = 2;
                spin.IsEnabled = false;

                set.Dispose();
                set = null;
                return;
            }

            spin.IsEnabled = true;
            int order = 2;
            if (set.ItemExist(40963))
                order = (int)set.GetUInt(40963);

            // The order was copied into a local before disposing, so the set is not touched after
            // release.
            set.Dispose();
            set = null;

            spin.Value = order;
        }
    };

    class TrendlineMovingAvgPeriodUpdater : HslUpdater
    {
        /// <summary>
        /// Follows the same pattern as TrendlinePolynomialOrderUpdater, but it is keyed on type
        /// value 5 and item 40962. The period is also bounded by the chart's category count.
        /// </summary>
        protected override void OnUpdate(Widget widget, int flag)
        {
            Spin spin = widget as Spin;
            if (spin == null) return;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return;

            HncParameterSetModule.HncParameterSet set = helper.GetChartSet(ParameterType.TRENDLINE);
            if (set == null)
            {
                return;
            }

            if (set.ItemExist(40961) == false ||
                set.GetUInt(40961) != 5)
            {
                spin.Value = 2;
                spin.IsEnabled = false;

                set.Dispose();
                set = null;
                return;
            }

            spin.IsEnabled = true;

            int count = helper.GetChartCategoryCount();

            // The spin maximum is one less than the category count: with 6 categories, Max is 5.
            spin.Max = count - 1;

            int order = 2;
            if (set.ItemExist(40962))
                order = (int)set.GetUInt(40962);

            // The stored period is capped at the category count. With 6 categories a stored 9
            // becomes 6, while a stored 4 stays 4.
            spin.Value = order > count ? count : order;

            set.Dispose();
            set = null;

        }
    };

    class TrendlineNameUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Maps item 40971 to a two-entry selection. A stored 1 selects index 0, any other value
        /// selects 1, and a missing item yields 0. A missing set also returns 0, not -1 as in the
        /// type selector, so the first entry is selected even without chart data.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return -1;
            HslUIHelper helper = frame.GetUIHelper();
            if (helper == null) return -1;

            HncParameterSetModule.HncParameterSet set = helper.GetChartSet(ParameterType.TRENDLINE);
            if (set == null)
            {
                return 0;
            }

            int selIdx = 0;
            if (set.ItemExist(40971))
            {
                bool isShow = (set.GetUInt(40971) == 1);
                if (isShow)
                    selIdx = 0;
                else
                    selIdx = 1;
            }
            set.Dispose();
            set = null;
            return selIdx;
        }
    };
}

/*
 * Trendline option handlers that build a DocActInput parameter set holding a TrendlineOptionParam
 * subset under the TrendlineOption identity. The two list actors (type and name) only return the
 * set from OnGetParameterSet, leaving execution to HslSelectEditableActor. Each control actor
 * reads its sender (Spin, text box or check box), fills the subset, runs frame.ExecuteSetAction
 * with its own ActionId and disposes both sets afterwards. The numeric keys are shared between
 * actors: the type key 40961 is written by the type list and by both spin actors, and the flag key
 * 40967 by both intercept actors. So a change to one key affects every actor that writes it.
 */
using System;
using Hnc.Controls;
using DocRuntime = Hnc.Controls.Document.Runtime;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
namespace Hsl.Actor.Chart
{
    /// <summary>
    /// 趋势线类型
    /// </summary>
    class TrendlineTypeActor : HslSelectEditableActor
    {
        /// <summary>
        /// itemIndex -1 means nothing is selected, so no set is produced and nothing runs. For
        /// index 5 the subset gets 40962 = 2 and 40961 = 5; for index 3 it gets 40963 = 2 and 40961
        /// = 3; any other index writes only 40961.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
             if (itemIndex == -1)
            {
                return null;
            }

            // The outer set is the action input; the inner set carries the trendline option values
            // and is attached to it below.
            HncParameterSetModule.HncParameterSet setParameter = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet actParameterSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);

            if(itemIndex == 3)      //多项式，阶数默认是第一阶
            {
                // 40963 is the same key TrendlinePolynomialOrderActor fills from its spin, so this
                // only sets the starting value.
                actParameterSet.SetUInt(40963, 9, 2);
            }
            else if (itemIndex == 5)   //移动平均，周期默认是第一个
            {
                actParameterSet.SetUInt(40962, 9,2);
            }
            // Written for every index other than -1, including 3 and 5 after their extra key.
            actParameterSet.SetUInt(40961, 9, itemIndex);
            // Unlike the OnRun handlers below, neither set is disposed here; both are returned to
            // the base class.
            setParameter.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, actParameterSet);
            return setParameter;
        }
    }
    /// <summary>
    /// 设置多项式的阶数
    /// </summary>
    class TrendlinePolynomialOrderActor : HslFrameActor
    {
        /// <summary>
        /// Sends the spin's value as key 40963 together with 40961 = 3, the value the type list
        /// sends for item 3, so the type and its order are applied in one action. Returns false
        /// without running anything if args, the frame or a Spin sender is missing.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            Spin sender = args.Sender as Spin;
            if (sender == null)
            {
                return false;
            }
            // The spin value is cast to int before it is stored as an unsigned item.
            int index = (int)sender.Value;
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetUInt(40961, 9, 3);
            optionSet.SetUInt(40963, 9, index);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            // The result of the action is kept so it can be returned after the sets are released.
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            // The inner set is disposed before the outer one, and both are disposed whether or not
            // the action succeeded.
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
    /// <summary>
    /// 设置移动平均的周期
    /// </summary>
    class TrendlineMovingAvgPeriodActor : HslFrameActor
    {
        /// <summary>
        /// Same pattern as the polynomial order actor, but writes 40961 = 5, the value the type
        /// list sends for item 5, plus the spin value as key 40962.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            Spin sender = args.Sender as Spin;
            if (sender == null)
            {
                return false;
            }
            int index = (int)sender.Value;
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetUInt(40961, 9, 5);
            optionSet.SetUInt(40962, 9, index);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
    /// <summary>
    /// 趋势线名称
    /// </summary>
    class TrendlineNameActor : HslSelectEditableActor
    {
        /// <summary>
        /// Item 0 writes 40971 = 1 and item 1 writes 40971 = 0, and both clear the name string
        /// 40964 to empty. Any other index still returns an outer set, but with an empty option
        /// subset.
        /// </summary>
        protected override HncParameterSetModule.HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (itemIndex == -1)
            {
                return null;
            }

            HncParameterSetModule.HncParameterSet setParameter = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet actParameterSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);

            if (itemIndex == 0)      //自动名称
            {
                actParameterSet.SetUInt(40971, 9, 1);
                actParameterSet.SetString(40964, "");

            }
            else if (itemIndex == 1)   //自定义名称
            {
                actParameterSet.SetUInt(40971, 9, 0);
                actParameterSet.SetString(40964, "");
            }
            setParameter.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, actParameterSet);
            return setParameter;
        }
    }
    /// <summary>
    /// 自定义名称
    /// </summary>
    class TrendlineCustomNameActor : HslFrameActor
    {
        /// <summary>
        /// Stores the typed name under 40964 with 40971 = 0, the same flag value the name list
        /// sends for item 1. Empty text is not rejected and is sent as an empty name.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            ITextEditable sender = args.Sender as ITextEditable;
            if (sender == null)
            {
                return false;
            }
            string name = sender.Text;
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetUInt(40971, 9, 0);
            optionSet.SetString(40964, name);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
    /// <summary>
    /// 趋势预测前推
    /// </summary>
    class TrendlineForecastForwardActor : HslFrameActor
    {
        /// <summary>
        /// Parses the text with double.TryParse under the current culture: "1.5" stores 1.5 under
        /// key 40965, while "abc" returns false before any set is created. Blank text also fails to
        /// parse.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            ITextEditable sender = args.Sender as ITextEditable;
            if (sender == null)
            {
                return false;
            }
            string strValue = sender.Text;
            double value = 0;
            if (!double.TryParse(strValue, out value))
            {
                return false;
            }                   
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            // Doubles are stored with type code 11, not 9 as used for the unsigned items.
            optionSet.SetDouble(40965, 11, value);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
         }
    }
    /// <summary>
    /// 趋势预测后推
    /// </summary>
    class TrendlineForecastBackwardActor : HslFrameActor
    {
        /// <summary>
        /// Same parsing and rules as the forward actor, but the value goes under key 40966.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            ITextEditable sender = args.Sender as ITextEditable;
            if (sender == null)
            {
                return false;
            }
            string strValue = sender.Text;
            double value = 0;
            if (!double.TryParse(strValue, out value))
            {
                return false;
            }
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetDouble(40966, 11, value);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
    /// <summary>
    /// 显示截距
    /// </summary>
    class TrendlineInterceptActor : HslFrameActor
    {
        /// <summary>
        /// Writes 1 or 0 under key 40967 from the check box state.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            ICheckable sender = args.Sender as ICheckable;
            if (sender == null)
            {
                return false;
            }
            // IsChecked is nullable, so an indeterminate (null) state counts as unchecked and
            // sends 0.
            bool bChecked = sender.IsChecked == true ? true : false;
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetUInt(40967, 9, bChecked ? 1 : 0);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
    /// <summary>
    /// 设置截距的值
    /// </summary>
    class TrendlineInterceptValueActor : HslFrameActor
    {
        /// <summary>
        /// Stores the parsed value under 40968 and also forces 40967 = 1, so entering a value turns
        /// on the same flag the intercept check box controls. Unparsable text returns false before
        /// anything is sent.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            ITextEditable sender = args.Sender as ITextEditable;
            if (sender == null)
            {
                return false;
            }
            double value = 0;
            if (!double.TryParse(sender.Text, out value))
            {
                return false;
               
            }
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetUInt(40967, 9, 1);
            optionSet.SetDouble(40968, 11, value);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
    /// <summary>
    /// 显示公式
    /// </summary>
    class TrendlineDisplayEquationActor : HslFrameActor
    {
        /// <summary>
        /// Writes 1 or 0 under key 40969 from the check box; a null IsChecked counts as unchecked.
        /// </summary>
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }
            ICheckable sender = args.Sender as ICheckable;
            if (sender == null)
            {
                return false;
            }
            bool bChecked = sender.IsChecked == true ? true : false;
            HncParameterSetModule.HncParameterSet set = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.DocActInput);
            HncParameterSetModule.HncParameterSet optionSet = new HncParameterSetModule.HncParameterSet((Int32)DocRuntime.DocParameterSetFacilityId.TrendlineOptionParam);
            optionSet.SetUInt(40969, 9, bChecked ? 1 : 0);
            set.SetItemSet((Int32)HncParameterSetModule.IdentityDefine.TrendlineOption, optionSet);
            bool ret = frame.ExecuteSetAction(this.ActionId, set);
            optionSet.Dispose();
            optionSet = null;
            set.Dispose();
            set = null;
            return ret;
        }
    }
}

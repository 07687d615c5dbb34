/*
 * Shrinks all four text-box margins by one spin step in a single action. OnRun reads the left,
 * top, right and bottom spins found near the clicked control, and GetValue turns each spin value
 * into a number. CalcDecrease then rounds that number up and subtracts the spin's increment, and
 * CoerseValue clamps the result. Finally the four floats go to the frame as one parameter set.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Format
{
    internal class DecreaseMarginAllActor : HslFrameActor
    {
        #region override
        protected override bool OnRun(RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // A margin whose spin cannot be found is sent as 0 rather than being left out of the
            // set.
            var set = new HncParameterSet(SetId);
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_LEFT, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginLeft"));
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_TOP, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginTop"));
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_RIGHT, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginRight"));
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_BOTTOM, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginBottom"));
            // The set is disposed straight after execution, so it must not be kept or reused. The
            // action's result is returned as it is.
            var ret = frame.ExecuteSetAction(ActionId, set);
            set.Dispose();
            set = null;
            return ret;
        }

        #endregion

        #region Methods
        /// <summary>
        /// The spin is looked up by id under the sender's grandparent, so the sender must sit two
        /// levels below the container holding the spins. A null sender, parent or grandparent, or a
        /// missing spin, yields 0.
        /// </summary>
        private float GetValue(Hnc.Controls.Views.View view, string id)
        {
            if (view == null)
            {
                return 0;
            }
            if (view.Parent == null)
            {
                return 0;
            }
            if (view.Parent.Parent == null)
            {
                return 0;
            }
            var spin = view.Parent.Parent.Find(id, true) as Spin;
            if (spin == null)
            {
                return 0;
            }

            var strBaseValue = Hnc.Controls.Native.UnitTypeConverter.ValueToString(spin.Value, spin.Unit, spin.BaseUnit, spin.Precision, spin.Ratio,
                                                                null);
            var delta = System.Convert.ToDouble(strBaseValue);
            return CalcDecrease(spin, delta);
        }

        private float CalcDecrease(Spin spin, double baseValue)
        {
            if (spin == null)
            {
                return 0;
            }
            // When the spin shows mixed (don't-care) values, the calculation starts from spin.Min
            // before rounding.
            if (spin.IsDontCare)
            {
                baseValue = spin.Min;
            }
            // ceil
            baseValue = System.Math.Ceiling(baseValue);

            // Example, ignoring unit conversion: 2.3 is rounded up to 3, and with an increment of
            // 1 the result is 2, which is then clamped to Min and Max.
            var increase = Hnc.Controls.Native.UnitTypeConverter.ToLogical(spin.Increase, spin.Unit, spin.BaseUnit,
                                                                           spin.Ratio);
            var newBaseValue = Hnc.Controls.Native.UnitTypeConverter.StringToValue(baseValue.ToString(),
                                                                                   spin.Unit, spin.BaseUnit,
                                                                                   spin.Ratio, -1);

            return System.Convert.ToSingle(CoerseValue(spin, newBaseValue - increase));
        }

        /// <summary>
        /// Clamps the value to the range [Min, Max]. Max is applied last, so if Min ever exceeded
        /// Max the result would be Max.
        /// </summary>
        private double CoerseValue(Spin spin, object basevalue)
        {
            var newValue = (double) basevalue;
            newValue = System.Math.Max(spin.Min, newValue);
            newValue = System.Math.Min(spin.Max, newValue);
            return newValue;
        }

        #endregion
    }
}

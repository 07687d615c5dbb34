/*
 * Grows all four text-box margins by one spin step in a single action. OnRun collects the left,
 * top, right and bottom spins near the clicked control, and GetValue turns each spin value into a
 * number. CalcIncrease then truncates that number and adds the spin increment, and CoerseValue
 * clamps the result. One parameter set holding the four floats is then executed on the frame.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;

namespace Hsl.Actor.Format
{
    internal class IncreaseMarginAllActor : HslFrameActor
    {
        #region override
        protected override bool OnRun(RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return false;
            }

            // A margin whose spin is missing is sent as 0.
            var set = new HncParameterSet(SetId);
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_LEFT, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginLeft"));
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_TOP, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginTop"));
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_RIGHT, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginRight"));
            set.SetFloat((int)HslDef.HslActionParameter.HSL_ACTION_PARAMETER_TEXT_MARGIN_BOTTOM, (int)SCType.ScType.SC_TYPE_FLOAT_SP, GetValue(args.Sender, "IDC_TextBoxMarginBottom"));
            // The set is disposed straight after execution, so it must not outlive this call.
            var ret = frame.ExecuteSetAction(ActionId, set);
            set.Dispose();
            set = null;
            return ret;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Looks the spin up by id under the sender's grandparent. A null sender, parent or
        /// grandparent, or no matching spin, returns 0.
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
            // Throws FormatException if the formatted value is not a number in the current
            // culture.
            var delta = System.Convert.ToDouble(strBaseValue);
            return CalcIncrease(spin, delta);
        }

        private float CalcIncrease(Spin spin, double baseValue)
        {
            if (spin == null)
            {
                return 0;
            }
            // When the spin shows mixed (don't-care) values, the calculation starts from Min.
            if (spin.IsDontCare)
            {
                baseValue = spin.Min;
            }
            // truncate
            baseValue = System.Math.Truncate(baseValue);

            // Example, ignoring unit conversion: 2.7 truncates to 2, and adding an increment of 1
            // gives 3. Truncation goes toward zero, so -2.7 becomes -2.
            var increase = Hnc.Controls.Native.UnitTypeConverter.ToLogical(spin.Increase, spin.Unit, spin.BaseUnit,
                                                                           spin.Ratio);
            var newBaseValue = Hnc.Controls.Native.UnitTypeConverter.StringToValue(baseValue.ToString(),
                                                                                   spin.Unit, spin.BaseUnit,
                                                                                   spin.Ratio, -1);

            return System.Convert.ToSingle(CoerseValue(spin, newBaseValue + increase));
        }

        /// <summary>
        /// Clamps the value to [Min, Max]. Max is applied last, so if Min exceeded Max the result
        /// would be Max.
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

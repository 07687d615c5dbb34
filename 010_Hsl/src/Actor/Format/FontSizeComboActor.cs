/*
 * Handles the font-size spin combo. When the control reports IsDontCare, increase and decrease
 * fall back to the engine's larger and smaller actions. Otherwise the control's value is converted
 * to points, checked against the 1 to 3000 pt limits for the step direction, and applied as an
 * explicit size. The toolbar variant reuses this logic, and the two spacing actors add nothing to
 * HslActor.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using HslAppModule;
using Hnc.Office.Util;

namespace Hsl.Actor.Format
{
	/// <summary>
	/// 字体大小下拉Actor
	/// </summary>
	class FontSizeComboActor : HslFrameActor
	{
        private const int TextSmallerAction = 33810;
        private const int TextLargerAction = 33811;
        private const int TextFontSizeAction = 33868;
        private const int TextSetId = 619;
        private const int TextFontSizeKey = 16395;
        private const float MinFontSize = 1f;
        private const float MaxFontSize = 3000f;

		protected override bool OnRun(RunEventArgs args)
		{
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            SpinCombo control = args.Sender as SpinCombo;
            if (control == null)
                return false;
			// Selection commands are ignored here and report false.
			if (args.CommandType == CommandType.ExecuteSelect)
				return false;

            if (control.IsDontCare)
            {
                // With IsDontCare set, only increase and decrease are handled; anything else
                // returns false, and an action result other than Normal counts as failure.
                if (args.CommandType == CommandType.ExecuteIncrease)
                {
                    if (HslActionManager.GetInstance().DoAction(frame.GetMarker(), TextLargerAction) != Hnc.Framework.CommandResult.Normal)
                        return false;
                }
                else if (args.CommandType == CommandType.ExecuteDecrease)
                {
                    if (HslActionManager.GetInstance().DoAction(frame.GetMarker(), TextSmallerAction) != Hnc.Framework.CommandResult.Normal)
                        return false;
                }
                else
                    return false;

                return true;
            }
            else
            {
                // Cur is read in the control's BaseUnit and converted to points before the limit
                // checks and the engine call.
                float newValue = UnitConverter.LogicalToPt((float)control.Cur, (int)control.BaseUnit);

                if (args.CommandType == CommandType.ExecuteDecrease)
                {
                    // A decrease is refused once the converted value is at or below 1 pt, and an
                    // increase once it is at or above 3000 pt; other command types skip both
                    // checks.
                    if (newValue <= MinFontSize)
                        return false;
                }
                else if (args.CommandType == CommandType.ExecuteIncrease)
                {
                    if (newValue >= MaxFontSize)
                        return false;
                }
                HncParameterSet set = new HncParameterSet(TextSetId);
                set.SetFloat(TextFontSizeKey, 10, newValue);
                bool ret =  frame.ExecuteSetAction(TextFontSizeAction, set);
                set.Dispose();
                set = null;
                return ret;
            }
		}
	}

	/// <summary>
	/// 字体大小工具条下拉Actor
	/// </summary>
	class FontSizeComboToolbarActor : FontSizeComboActor
	{
		public FontSizeComboToolbarActor() { }
	}

    /// <summary>
    /// 减少字间距
    /// </summary>
    class DecreaseSpacingActor : HslActor
    {
    }

    /// <summary>
    /// 增加字间距
    /// </summary>
    class IncreaseSpacingActor : HslActor
    {
    }
}

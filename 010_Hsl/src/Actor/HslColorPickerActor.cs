/*
 * Specialises the color-button actor for ColorPicker senders. The color comes from the picker's
 * CurrentColor, a missing picker or color gives null, and the fallback command name is empty, so
 * such a run returns false.
 */
using Hnc.Office.Util;
using Hnc.Controls;
using Wdg = Hnc.Controls.Widgets;
using Hsl.Define;
using HslAppModule;

namespace Hsl.Actor
{
    /// <summary>
    /// Spin之类触发事件是拿颜色中的ColorBlock控件来实现的，需要重载之
    /// </summary>
    abstract class HslColorPickerActor : HslColorButtonActor
    {
        public HslColorPickerActor(HslDef.HslFrameProperty globalColorKey)
            : base(globalColorKey, "")
        {
        }

        protected override Wdg.ColorInfo OnGetColorInfo(object sender)
        {
            var widget = sender as Wdg.ColorPicker;
            if (widget == null || widget.CurrentColor == null)
            {
                return null;
            }

            return widget.CurrentColor;
        }
    }
}

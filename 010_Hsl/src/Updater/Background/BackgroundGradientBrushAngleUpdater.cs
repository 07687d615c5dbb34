/*
 * Fills a spin box with a float read from the slide background's gradient fill settings. It walks
 * the background parameter set down to the gradient fill entry and disables the spin when that
 * entry lacks the value.
 */
using Hnc.Controls.Widgets;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Background
{
    class BackgroundGradientBrushAngleUpdater : HslNumberEditableUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return;
            }

            HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return;
            }

            // The path is background set, then item 40962, then item 40964. Each missing step
            // returns quietly and leaves the widget unchanged.
            HncParameterSet parameterSet = helper.GetParameterSet(ParameterType.ePT_Background, -1, -1);
            if (parameterSet == null)
            {
                return;
            }

            if (parameterSet.ItemExist(40962) == false)
            {
                return;
            }

            HncParameterSet brushSet = parameterSet.GetItemSet(40962) as HncParameterSet;
            if (brushSet == null)
            {
                return;
            }

            if (brushSet.ItemExist(40964) == false)
            {
                return;
            }

            HncParameterSet gdlFillSet = brushSet.GetItemSet(40964) as HncParameterSet;
            if (gdlFillSet == null)
            {
                return;
            }

            // Only a Spin widget gets a value; other widget types still reach the recent-brush
            // call below.
            Spin spin = widget as Spin;
            if (spin != null)
            {
                if (gdlFillSet.ItemExist(40962) == true)
                {
                    spin.Value = gdlFillSet.GetFloat(40962);
                }
                else
                {
                    // The item is absent, so the spin is disabled rather than left showing an old
                    // number.
                    spin.IsEnabled = false;
                }
            }

            // Records the background brush set as the recent brush before the outer set is
            // disposed.
            helper.SetRecentBrush(brushSet, false);

            parameterSet.Dispose();
        }
    }
}

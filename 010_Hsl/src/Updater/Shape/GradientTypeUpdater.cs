/*
 * Checks a gradient-type button when the style mapped from its id equals the current gradient
 * style, and unchecks it otherwise.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hnc.Office.Util;

namespace Hsl.Updater.Shape
{
    class GradientTypeUpdater : GradientStyleUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            Button button = widget as Button;
            if (button == null)
            {
                return;
            }
                        int style = GetStyle();
            // For example, a current style of 2 checks IDC_Gradient_Square and unchecks the other
            // buttons.
            button.IsChecked = GetButtonStyle(button.Id) == style;

        }

        /// <summary>
        /// Linear, Radar, Square and Path map to 0 through 3, and any other id maps to -1.
        /// Subclasses handle extra ids before falling back here.
        /// </summary>
        protected virtual int GetButtonStyle(string id)
        {
            switch (id)
            {
                case "IDC_Gradient_Linear" :
                    return 0;
                case "IDC_Gradient_Radar":
                    return 1;
                case "IDC_Gradient_Square":
                    return 2;
                case "IDC_Gradient_Path":
                    return 3;
            }

            return -1;
        }
    }
}

/*
 * Reuses the gradient stop logic unchanged but runs it against the text font fill action instead
 * of the shape fill action.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;
using Hnc.Office.Util;

namespace Hsl.Actor.Shape
{
    class TextFillGradientStopActor : GradientStopActor
    {
        public TextFillGradientStopActor()
        {
            // This runs after the base constructor, so it replaces the shape fill action id set
            // there.
            actionId = (int)SkDef.HSL_ACTION_TXTCURSOR_FONT_FILL;
        }
    }
}

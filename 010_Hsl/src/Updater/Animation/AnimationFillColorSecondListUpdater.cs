/*
 * Color-picker updater whose inherited logic shows the color stored under the
 * WORKSPACE_ANIMATION_SECOND_FILL parameter type; it adds no behavior of its own.
 */
using Hnc.Office;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;
using Hsl.Util;
using HslAppModule;
using HncParameterSetModule;

namespace Hsl.Updater.Animation
{
    class AnimationFillColorSecondListUpdater : HslColorPickerUpdater
    {
        public AnimationFillColorSecondListUpdater()
            : base(ParameterType.WORKSPACE_ANIMATION_SECOND_FILL)
        { 
        
        }
    }
}

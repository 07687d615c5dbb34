/*
 * Color-picker updater whose inherited logic shows the color stored under the
 * WORKSPACE_ANIMATION_FILL parameter type; nothing else is overridden.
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
    class AnimationFillColorListUpdater : HslColorPickerUpdater
    {
        public AnimationFillColorListUpdater()
            : base(ParameterType.WORKSPACE_ANIMATION_FILL)
        { 
        
        }
    }
}

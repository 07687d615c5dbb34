/*
 * Selectable list actor whose only change from HslSelectEditableActor is setting ParameterType to
 * Specifies3BitColor2 in its constructor.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Background
{
    internal class BackgroundPictureLuminancePresetListActor : HslSelectEditableActor
    {
        public BackgroundPictureLuminancePresetListActor()
        {
            ParameterType = HslAppModule.ParameterType.Specifies3BitColor2;
        }
    }
}

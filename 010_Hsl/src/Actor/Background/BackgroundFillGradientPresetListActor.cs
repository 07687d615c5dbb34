/*
 * Adds nothing to HslSelectEditableActor. It runs the base selection flow with group index 0 and
 * assigns no ParameterType of its own.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using HslAppModule;
using Hnc.Office.Util;
using System.Windows;
using System.Windows.Threading;

namespace Hsl.Actor.Background
{
    class BackgroundFillGradientPresetListActor : HslSelectEditableActor
    {
        public BackgroundFillGradientPresetListActor()
        {
        }
    }
}

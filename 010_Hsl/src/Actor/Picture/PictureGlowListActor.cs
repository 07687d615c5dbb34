using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Controls;
using Hsl.Define;
using HslAppModule;
using Hsl.Actor.Shape;
using HncParameterSetModule;

namespace Hsl.Actor.Picture {
    /// <summary>
    /// 图片的“发光”列表框
    /// </summary>
    internal class PictureGlowListActor : ShapeGlowListActor {

    }	
}

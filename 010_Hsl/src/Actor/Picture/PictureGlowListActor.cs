using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Helpers;
using Hnc.Controls.Widgets;
using Hsl.Controls;
using Hsl.Define;
using Hsl.AppModule;
using Hsl.Actor.Shape;
using HncParameterSetModule;
using Hnc.ObjectModel;

namespace Hsl.Actor.Picture {
    /// <summary>
    /// 图片的“发光”列表框
    /// </summary>
    internal class PictureGlowListActor : ShapeGlowListActor {

    }	
}

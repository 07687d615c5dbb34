/*
 * Empty actor; all of its behaviour comes from the HslActor base class.
 */
using System.Windows;

using HncParameterSetModule;
using Hsl.Define;
using Hnc.Controls;
using Hnc.Controls.Widgets;



namespace Hsl.Actor.Edit
{
    internal class CopyPropertySingleActor : HslActor
    {
    }
}

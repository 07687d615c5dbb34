/*
 * An empty HslCheckableUpdater subclass, so this ink outline option gets only the inherited
 * checkable behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HslAppModule;
using HncParameterSetModule;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Ink
{
	class InkOutlineEmptyUpdater : HslCheckableUpdater
	{
	}
}

/*
 * Declares ToggleGridActor with no members of its own, so HslActor supplies all of its behaviour.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Util;

namespace Hsl.Actor.View
{
	class ToggleGridActor : HslActor
	{
	}
}

/*
 * Declares PrintOrderHorizActor with no members of its own, so HslActor supplies all of its
 * behaviour.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.View
{
	class PrintOrderHorizActor : HslActor
	{
	}
}

using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Foundation.Util;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.View
{
	/// <summary>
	/// All behavior comes from HslActor.
	/// </summary>
	class PrintOrderHorizActor : HslActor
	{
	}
}

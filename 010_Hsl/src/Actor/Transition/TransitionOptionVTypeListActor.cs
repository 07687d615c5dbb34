/*
 * Binds TransitionOptionClockBaseActor to ID 23, which is always sent with direction 0 whatever
 * row is selected.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Transition
{
	class TransitionOptionVTypeListActor : TransitionOptionClockBaseActor
	{
		public TransitionOptionVTypeListActor()
			: base(23)
		{
		}
	}
}

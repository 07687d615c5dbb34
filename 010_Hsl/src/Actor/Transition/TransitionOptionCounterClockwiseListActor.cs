/*
 * Binds TransitionOptionClockBaseActor to ID 4140, whose direction is sent as the selected list
 * row plus one.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using HncParameterSetModule;
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Transition
{
	class TransitionOptionCounterClockwiseListActor : TransitionOptionClockBaseActor
	{
		public TransitionOptionCounterClockwiseListActor()
			: base(4140)
		{
		}
	}
}

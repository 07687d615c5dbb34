/*
 * Fixes IsUp to true for AnimationWorkspaceOrderBaseActor, which requests the upward order change.
 */
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceOrderUpActor : AnimationWorkspaceOrderBaseActor
	{
		public AnimationWorkspaceOrderUpActor()
			: base(true)
		{
		}
	}
}

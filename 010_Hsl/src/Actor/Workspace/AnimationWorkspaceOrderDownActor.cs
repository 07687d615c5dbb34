/*
 * Fixes IsUp to false for AnimationWorkspaceOrderBaseActor, which requests the downward order
 * change.
 */
using Hsl.Define;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceOrderDownActor : AnimationWorkspaceOrderBaseActor
	{
		public AnimationWorkspaceOrderDownActor()
			: base(false)
		{
		}
	}
}

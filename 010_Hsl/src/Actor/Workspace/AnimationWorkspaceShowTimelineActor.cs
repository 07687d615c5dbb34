/*
 * Reuses AnimationWorkspaceToggleTimelineBaseActor unchanged, adding no members or overrides.
 */
using Hsl.Controls.Widget;
using Hsl.Util;

namespace Hsl.Actor.Workspace
{
	class AnimationWorkspaceShowTimelineActor : AnimationWorkspaceToggleTimelineBaseActor
	{
	}
}

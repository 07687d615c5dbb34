/*
 * Adds no behavior of its own; everything comes from AnimationWorkspaceButtonBase.
 */
namespace Hsl.Updater.Workspace
{
    class AnimationWorkspaceLeftScrollUpdater : AnimationWorkspaceButtonBase
    {
        public AnimationWorkspaceLeftScrollUpdater() : base()
        {
        }
    }
}

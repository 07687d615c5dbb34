/*
 * Adds no behavior of its own; everything comes from AnimationWorkspaceButtonBase.
 */
namespace Hsl.Updater.Workspace
{
    class AnimationWorkspaceRightScrollUpdater : AnimationWorkspaceButtonBase
    {
        public AnimationWorkspaceRightScrollUpdater() : base()
        {
        }
    }
}

/*
 * Toggles the workspace pane with id 53258 on the current frame after stopping any preview. Before
 * a hidden pane is shown, the animation workspace is asked to update from the shape selection if
 * it has no selected items yet. It returns false when the frame, its workspace site, its frame
 * proxy or the workspace manager is missing.
 */
using Hnc.Controls;
using HslAppModule;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Hsl.Actor.Animation
{
    // 调出自定义动画窗格
    class AnimationWorkspaceCallActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            var frame = HslApp.Instance.Current;
            if(frame == null)
            {
                return false;
            }
            if(frame.WorkspaceSite == null)
            {
                return false;
            }
            if(frame.FrameProxy == null)
            {
                return false;
            }
            var workspaceManager = frame.FrameProxy.GetWorkspaceManager();
            if(workspaceManager == null)
            {
                return false;
            }

            frame.StopPreviewShow();
            bool bShow = frame.WorkspaceSite.IsVisible(53258);
            //当前动画窗格不是显示状态
            if (!bShow)
            {
                var workspaceAnimation = new HslWSAnimationBase(workspaceManager.GetAnimationBase());
                var items = workspaceAnimation.GetSelectItems();
                if(items.Count == 0)
                {
                    workspaceAnimation.UpdateShapeSelect();
                }
            }

            // Passing !bShow hides a visible pane and shows a hidden one.
            frame.WorkspaceSite.Show(53258, !bShow);

            return true;
        }
    }
}

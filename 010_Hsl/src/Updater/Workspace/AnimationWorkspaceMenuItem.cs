/*
 * Sets the checked state of three buttons in an animation timeline context menu. Each updater asks
 * the shared base for the node type of the timeline entry the menu belongs to, found through the
 * button's grandparent widget. Each updater checks its button only when that type equals its own
 * constant: 0 for start-by-click, 2 for start-by-with and 1 for start-by-after.
 */
using Hnc.Controls.Widgets;
using HncOfficeModule;
using Hnc.Office;
using HslAppModule;
using System.Windows;
using Hsl.Controls.Widget;

namespace Hsl.Updater.Workspace
{
    class AnimationWorkspaceMenuItemBase : HslUpdater
    {
        /// <summary>
        /// Returns 0 when the widget's grandparent is not an HslAnimationTimelineList. A menu that
        /// is not attached to a timeline therefore reads as node type 0, and the by-click updater
        /// checks its button.
        /// </summary>
        protected uint GetCurrentNodeType(Widget widget)
        {
            if (widget.Parent != null && widget.Parent.Parent is HslAnimationTimelineList)
            {
                HslAnimationTimelineList list = widget.Parent.Parent as HslAnimationTimelineList;
                return list.GetCurrentContextMenuItemNodeType();
            }
            return 0u;
        }
    }

    class AnimationWorkspaceStartByClickUpdater : AnimationWorkspaceMenuItemBase
    {
        protected override void OnUpdate(Widget widget, int flag = 1)
        {
            if (widget is Button)
            {
                Button byClickButton = widget as Button;
                byClickButton.IsChecked = (GetCurrentNodeType(widget) == 0u);
            }
        }
    }
    class AnimationWorkspaceStartByWithUpdater : AnimationWorkspaceMenuItemBase
    {
        protected override void OnUpdate(Widget widget, int flag = 1)
        {
            if (widget is Button)
            {
                Button byClickButton = widget as Button;
                byClickButton.IsChecked = (GetCurrentNodeType(widget) == 2u);
            }
        }
    }
    class AnimationWorkspaceStartByAfterUpdater : AnimationWorkspaceMenuItemBase
    {
        protected override void OnUpdate(Widget widget, int flag = 1)
        {
            if (widget is Button)
            {
                Button byClickButton = widget as Button;
                byClickButton.IsChecked = (GetCurrentNodeType(widget) == 1u);
            }
        }
    }
}

/*
 * Base for view actors that flip a workspace item's visibility each time they run.
 */
using AttrType = Hnc.Controls.AttrType;
using Hnc.Controls;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor
{
    /// <summary>
    /// 视图窗口切换
    /// </summary>
    internal abstract class HslWorkspaceToggleActor : HslWorkspaceViewActor
    {
        protected override void OnVisibleWorkSpaceItem(Hnc.Controls.Views.WorkspaceItem workspaceitem)
        {
            if (workspaceitem == null)
            {
                return;
            }
            // Visible becomes Hidden, and any other state becomes Visible. A null item is ignored.
            workspaceitem.VisibilityStatus = workspaceitem.VisibilityStatus == AttrType.Visibility.Visible
                                                 ? AttrType.Visibility.Hidden
                                                 : AttrType.Visibility.Visible;
        }
    }
}

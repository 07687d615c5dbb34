/*
 * Status bar actors: view mode buttons, the zoom slider and dialog, fit-to-page zoom, and the
 * right-click menu entries that control which status bar parts are shown. Several classes are
 * empty subclasses that take all their behaviour from their base actor. The menu actors share one
 * pattern: each flips a single Boolean on frame.StatusBarState and asks the frame window to redraw
 * the status bar. All of them inherit Sync update priority from their common base.
 */
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hsl.Actor;
using HncParameterSetModule;

namespace Hsl.Actor.StatusBar
{
/// <summary>
/// 状态栏——视图切换按钮——普通，幻灯浏览，大纲，备注
/// </summary>

#region viewmode-actor
class StatusBarViewNormalActor : HslActor
{ }

class StatusBarViewSorterActor : HslActor
{ }

class StatusBarViewSlideShowActor : HslActor
{
    /// <summary>
    /// Runs the base execution first and returns its result unchanged. Afterwards, if the current
    /// frame reports a web show type, the frame window is asked to refresh the play UI.
    /// </summary>
    protected override bool OnExecute(HncParameterSet set)
    {
        var ret = base.OnExecute(set);

        var frame = HslApp.Instance.Current;
        if ((null != frame) && (null != frame.GetWebShowType()))
        {
            frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_PlayUI);
        }

        return ret;
    }
}

class StatusBarViewSlideNoteActor : HslActor
{ }
#endregion viewmode-actor


/// <summary>
/// 状态栏缩放滑动条
/// </summary>
#region zoom-actor
class StatusBarPageInfoActor : HslActor
{}

class StatusBarZoomSliderActor : HslNumberEditableActor
{
    /// <summary>
    /// Builds a VIEW_ZOOM set in ratio mode with the slider value as the ratio. The cast to int
    /// truncates, so 87.9 becomes 87.
    /// </summary>
    protected override HncParameterSet OnGetParameterSet(double value)
    {
        var set = new HncParameterSet((int)HncReservedParameterSetId.VIEW_ZOOM);
        set.SetUInt((int)HncParameterId.VIEW_ZOOM_MODE,
                    (int)HncParameterType.VT_UINT,
                    (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_RATIO);
        set.SetUInt((int)HncParameterId.VIEW_ZOOM_RATIO,
                (int)HncParameterType.VT_UINT,
                (int)value);
        return set;
    }
}
#endregion zoom-actor


/// <summary>
/// Opens the same zoom dialog as ZoomDlgActor, under a status bar actor name.
/// </summary>
class StatusBarZoomDlgActor : View.ZoomDlgActor
{ }

class StatusBarMasterNameActor : HslActor
{ }

#region zoom-fit
class PaneZoomIncActor : HslActor
{ }

class PaneZoomDecActor : HslActor
{ }

class PaneZoomFitPageActor : HslFrameActor
{
    /// <summary>
    /// Zooms to fit the page by creating and running a VIEW_ZOOM_CUSTOMIZE action directly, not
    /// through ExecuteSetAction.
    /// </summary>
    protected override bool OnRun(RunEventArgs args)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        var action = frame.CreateAction((int)HncReservedActionId.VIEW_ZOOM_CUSTOMIZE);
        if (null == action) return false;

        var set = new HncParameterSet((int)HncReservedParameterSetId.VIEW_ZOOM);
        if (null == set) return false;

        // Focus moves to the main view before the defaults are read and the action runs; the
        // defaults are then kept except for the mode, which is overwritten to FIT.
        frame.SetFocusMainView();
        action.GetDefault(set);

        set.SetUInt((int)HncParameterId.VIEW_ZOOM_MODE, (int)HncParameterType.VT_UINT,
                  (int)HncReservedParameterEnum.VIEW_ZOOM_MODE_TYPE_FIT);
        // After the mode, item 28672 is written with type 6 and value 0.
        set.SetUInt(28672, 6, 0);
        
        // The Execute result is not checked: true is returned once the action was created. Both
        // the action and the set are disposed here.
        action.Execute(set);
        action.Dispose();
        set.Dispose();
        return true;
    }
}

/// <summary>
/// Same fit-page behaviour registered under another actor name.
/// </summary>
class ZoomFitWindowActor : PaneZoomFitPageActor
{ }
#endregion zoom-fit
#region contextmenu-actor

class HslStatusBarContextMenuActor : HslActor
{
    /// <summary>
    /// Sync update priority is inherited by every menu actor below.
    /// </summary>
    protected override Hnc.Controls.Views.FrameWindow.UpdatePriority OnGetUpdatePriority()
    {
        return FrameWindow.UpdatePriority.Sync;
    }
}

class StatusBarPageInfoMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        // Flips the page-info flag and redraws the status bar, so repeated runs alternate the
        // flag. Each sibling actor below does the same for its own flag.
        frame.StatusBarState.IsStatusBarPageInfoMenu = !frame.StatusBarState.IsStatusBarPageInfoMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarMasterNameMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarMasterNameMenu = !frame.StatusBarState.IsStatusBarMasterNameMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarSlideNoteModeMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarSlideNoteMenu = !frame.StatusBarState.IsStatusBarSlideNoteMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarViewModeMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarViewModeMenu= !frame.StatusBarState.IsStatusBarViewModeMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarZoomFitMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarZoomFitMenu = !frame.StatusBarState.IsStatusBarZoomFitMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarZoomInOutSliderMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarZoomInOutSliderMenu = !frame.StatusBarState.IsStatusBarZoomInOutSliderMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarZoomInOutMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarZoomInOutMenu = !frame.StatusBarState.IsStatusBarZoomInOutMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}

class StatusBarAddOnCountMenuActor : HslStatusBarContextMenuActor
{
    protected override bool OnExecute(HncParameterSet set)
    {
        var frame = HslApp.Instance.Current;
        if (null == frame) return false;

        frame.StatusBarState.IsStatusBarAddonCountMenu = !frame.StatusBarState.IsStatusBarAddonCountMenu;
        frame.FrameWindow.Update((uint)Hsl.Define.HslDef.HslFrameWindowUpdate.HSL_Update_StatusBar);
        return true;
    }
}
#endregion
}

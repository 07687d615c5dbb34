/*
 * Updaters for slide-show commands. Each class is bound to a widget or command and overrides hooks
 * of HslUpdater or one of its variants (checkable, select-editable, color-picker) to report
 * enabled, checked or selected state, or to refill a widget. Any override that needs live state
 * reads the current frame from HslApp.Instance.Current and, for most, the frame's UI helper from
 * GetUIHelper. When either is null it falls back to false, 0, -1, null or an untouched widget.
 * Classes with empty bodies take all behavior from their base class, and most enable checks
 * consult the base OnIsEnabled before asking the frame whether a numbered action is enabled.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Hsl.Define;

namespace Hsl.Updater.SlideShow
{
#region Bar_View_SlideShow

    /// <summary>
    /// The bar updaters from here down to the region end declare only empty constructors, so their
    /// enabled and checked state comes wholly from HslUpdater or HslCheckableUpdater.
    /// </summary>
    internal class QuitRunShowUpdater : HslUpdater
    {
        public QuitRunShowUpdater()
        {
        }
    }

    internal class PreviewHandlerCopyUpdater : HslUpdater
    {
        public PreviewHandlerCopyUpdater()
        {
        }
    }

    internal class BreakBlackScreenUpdater : HslUpdater
    {
        public BreakBlackScreenUpdater()
        {
        }
    }

    internal class BreakWhiteScreenUpdater : HslUpdater
    {
        public BreakWhiteScreenUpdater()
        {
        }
    }

    internal class VisibleInkUpdater : HslUpdater
    {
        public VisibleInkUpdater()
        {
        }
    }

    internal class ShowEmpasisEffectStartUpdater : HslCheckableUpdater
    {
        public ShowEmpasisEffectStartUpdater()
        {
        }
    }

    internal class ShowEmpasisEffectStopUpdater : HslCheckableUpdater
    {
        public ShowEmpasisEffectStopUpdater()
        {
        }
    }

#endregion

#region DialogGroup_SetupShow
    #region MediaSlideShow

    internal class ThemeShowButtonUpdater : HslUpdater
    {
        /// <summary>
        /// The base check runs first and short-circuits. After it, a missing frame disables the
        /// button; otherwise the frame's answer for action 53473 decides.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(53473, true);
        }
    }

    /// <summary>
    /// Empty updaters for theme-show views and dialogs. ViewThemeShowButtonUpdater derives from
    /// ViewThemeShowUpdater, so any override later added there also reaches the button.
    /// </summary>
    internal class ViewThemeShowUpdater : HslUpdater { }

    internal class ViewThemeShowButtonUpdater : ViewThemeShowUpdater { }

    /// <summary>
    /// Keeps several theme-show lists, one per group, in step with the single theme-show type held
    /// by the UI helper. Each list finds its group from its own Id and then selects the type's
    /// position in that group, or nothing when the type belongs to another group.
    /// </summary>
    internal class ThemeShowListUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            Hnc.Controls.Widgets.List list = widget as Hnc.Controls.Widgets.List;
            if (list == null)
                return;

            // A list whose Id is not one of the four group names is left untouched, selection
            // included.
            int groupIndex = GetGroupIndex(list.Id);
            if (groupIndex == -1)
                return;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;
            // The helper holds one type for the whole dialog, so every group list reads the same
            // value and only its group decides what is shown.
            int type = helper.GetThemeShowType();

            // Example: type 5 in the IDC_Season list (group 1) selects index 1, while the
            // IDC_Media list gets -1 and shows no selection, so at most one list highlights an
            // entry.
            list.SelectedIndex = GetIndex(type, groupIndex);
        }

        #region Method

        /// <summary>
        /// Maps IDC_Media to 0, IDC_Season to 1, IDC_Others to 2 and IDC_Custom to 3. Null or any
        /// other string gives -1.
        /// </summary>
        private int GetGroupIndex(string groupString)
        {
            string str;
            if ((str = groupString) != null)
            {
                switch (str)
                {
                    case "IDC_Media": return 0;
                    case "IDC_Season": return 1;
                    case "IDC_Others": return 2;
                    case "IDC_Custom": return 3;
                }
            }
            return -1;
        }

        /// <summary>
        /// Type 0 is the lone entry of the custom group (3). Types 1 to 3 are positions 0 to 2 of
        /// group 0, types 4 to 7 are positions 0 to 3 of group 1, and types 8 to 13 are positions 0
        /// to 5 of group 2. A type asked about with a different group, or any type outside 0 to 13,
        /// yields -1.
        /// </summary>
        private int GetIndex(int type, int groupIndex)
        {
            switch (type)
            {
                case 0:
                    if (groupIndex == 3)
                        return 0;
                    break;
                case 1:
                    if (groupIndex == 0)
                        return 0;
                    break;
                case 2:
                    if (groupIndex == 0)
                        return 1;
                    break;
                case 3:
                    if (groupIndex == 0)
                        return 2;
                    break;
                case 4:
                    if (groupIndex == 1)
                        return 0;
                    break;
                case 5:
                    if (groupIndex == 1)
                        return 1;
                    break;
                case 6:
                    if (groupIndex == 1)
                        return 2;
                    break;
                case 7:
                    if (groupIndex == 1)
                        return 3;
                    break;
                case 8:
                    if (groupIndex == 2)
                        return 0;
                    break;
                case 9:
                    if (groupIndex == 2)
                        return 1;
                    break;
                case 10:
                    if (groupIndex == 2)
                        return 2;
                    break;
                case 11:
                    if (groupIndex == 2)
                        return 3;
                    break;
                case 12:
                    if (groupIndex == 2)
                        return 4;
                    break;
                case 13:
                    if (groupIndex == 2)
                        return 5; 
                    break;
                default:
                    break;
            }
            return -1;
        }

        #endregion
    }

    internal class ThemeShowCustomLinearUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            Hnc.Controls.Panels.Linear linear = widget as Hnc.Controls.Panels.Linear;
            if (linear == null)
                return;
            // Hidden first so that the early return below (no UI helper) leaves the panel hidden.
            // It is shown again only for theme-show type 0, the type GetIndex places in the custom
            // group.
            linear.Visibility = Hnc.Controls.AttrType.Visibility.Invisible;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;
            int type = helper.GetThemeShowType();

            if (type == 0)
                linear.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
        }
    }

    internal class SetupThemeShowDlgUpdater : HslUpdater { }

    internal class CustomShowDlgUpdater : HslUpdater { }

    internal class CreateShowDlgUpdater : HslUpdater { }

    #endregion

    internal class HideSlideUpdater : HslCheckableUpdater
    {
        public HideSlideUpdater()
        {
        }
    }

    internal class ShowSlideFixedUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// With no frame or helper this falls back to index 0 rather than -1, so the first entry
        /// appears selected. Otherwise the helper's preview view state is used directly as the
        /// index.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return 0;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return 0;
            return helper.GetShowPreviewViewState();
        }
    }

    internal class RehearsalUpdater : HslUpdater { }

    internal class RehearsalGoUpdater : HslUpdater { }

    internal class RehearsalPauseUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Checked while the current frame reports rehearsal paused; with no frame it shows
        /// unchecked.
        /// </summary>
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsReheasalPause();
        }
    }

    internal class RehearsalRepeatUpdater : HslUpdater { }

    internal class RehearsalTimeUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            // Only an Edit widget is updated; any other widget type, or null, is ignored.
            Hnc.Controls.Widgets.Edit edit = widget as Hnc.Controls.Widgets.Edit;
            if (edit == null)
                return;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            // A null time leaves the edit's previous text in place rather than clearing it.
            string time = frame.GetRehearsalTime();
            if (time == null)
                return;

            edit.Text = time;
        }
    }

    internal class RehearsalTotalTimeUpdater : HslUpdater
    {
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            // Same pattern as RehearsalTimeUpdater, but it writes the total time into a Label's
            // caption.
            Hnc.Controls.Widgets.Label label = widget as Hnc.Controls.Widgets.Label;
            if (label == null)
                return;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            // A null total time leaves the label's previous caption unchanged.
            string time = frame.GetRehearsalTotalTime();
            if (time == null)
                return;

            label.Caption = time;
        }
    }

    internal class UseTimingsUpdater : HslCheckableUpdater
    {
        public UseTimingsUpdater()
        {
        }
    }

    internal class ShowMediaControlsUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Checked state mirrors the helper's media-controls flag, and is false when the frame or
        /// helper is missing.
        /// </summary>
        protected override bool OnIsChecked()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return false;
            return helper.IsShowMediaCtrls();
        }
    }

    internal class MonitorUpdater : HslUpdater
    {
        /// <summary>
        /// Rebuilds the monitor combo from the helper's monitor descriptions and then restores the
        /// helper's chosen monitor as the selection.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            Hnc.Controls.Widgets.Combo combo = widget as Hnc.Controls.Widgets.Combo;
            if (combo == null)
                return;
            // Cleared before the frame and helper checks, so when either is missing the combo
            // keeps its old items but shows no selection.
            combo.SelectedIndex = -1;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;

            // Items are removed before refilling so that repeated updates don't pile up duplicate
            // entries. Each description becomes one Data item with no attached value, in the order
            // the helper returns them.
            combo.RemoveAll();
            string[] monitorDesc = helper.GetMonitorInfoDesc();
            foreach (string desc in monitorDesc)
            {
                Hnc.Controls.Data tmpData = new Hnc.Controls.Data(desc, null);
                combo.ItemsSource.Add(tmpData);
            }

            int iSelect = helper.GetMonitorSelectInfo();
            // An out-of-range helper index becomes -1, meaning no selection. For example, with two
            // monitors listed, indices 0 and 1 are kept but 2 or -3 become -1.
            if (iSelect < 0 || iSelect >= combo.ItemsSource.Count)
                iSelect = -1;
            combo.SelectedIndex = iSelect;
        }
    }

    internal class PresenterModeShowUpdater : HslCheckableUpdater
    {
        /// <summary>
        /// Returns true no matter what the current frame or document holds.
        /// </summary>
        protected override bool IsDisableUpdate()
        {
            return true;
        }
    }
#endregion

#region Bar_Home_Show

    #region RecordSlideShow

    internal class RecordShowButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Same gating as ThemeShowButtonUpdater, keyed to action 53474.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(53474, true);
        }
    }

    /// <summary>
    /// Empty updaters for the record-show command and its dialogs.
    /// </summary>
    internal class RecordShowUpdater : HslUpdater { }

    internal class RecordShowFirstDlgUpdater : HslUpdater { }

    internal class RecordShowCurrentDlgUpdater : HslUpdater { }

    internal class ViewShowsDlgUpdater : HslUpdater { }

    #endregion

#endregion

#region DialogGroup_Show

    /// <summary>
    /// Dialog updaters with no overrides.
    /// </summary>
    internal class SetupShowDlgUpdater : HslUpdater { }
    #region Stamp
    internal class SetupStampDlgUpdater : HslUpdater { }
    #endregion
    #region EmphasisSlideShow
    /// <summary>
    /// Checkable emphasis toggle with no overrides.
    /// </summary>
    internal class ShowEmpasisEffectUpdater : HslCheckableUpdater { }
    /// <summary>
    /// Enablement needs the base check plus action 34355. OnUpdate shows the helper's emphasis
    /// color on a ColorButton, linked to the current color scheme when one is available.
    /// </summary>
    internal class EmphasisColorUpdater : HslUpdater
    {
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(34355, true);
        }
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return;
            Hnc.Controls.Widgets.ColorButton colorButton = null;
            // Any widget other than a ColorButton is ignored.
            if (widget is Hnc.Controls.Widgets.ColorButton)
            {
                colorButton = widget as Hnc.Controls.Widgets.ColorButton;
            }
            if (colorButton == null)
                return;
            int emphasisColor = helper.GetEmphasisColor();
            // The emphasis color arrives as an int, and its first three bytes become red, green
            // and blue in that order. BitConverter follows machine byte order, so on little-endian
            // hardware 0x00FF8040 gives bytes 40 80 FF 00, and thus R=0x40, G=0x80, B=0xFF. The
            // fourth byte is not used.
            byte[] colorByteArray = BitConverter.GetBytes(emphasisColor);
            System.Windows.Media.Color cr = System.Windows.Media.Color.FromRgb(colorByteArray[0], colorByteArray[1], colorByteArray[2]);
            Hnc.Controls.Widgets.ColorInfo info = new Hnc.Controls.Widgets.ColorInfo(cr);
            // The scheme parameter set is converted to a ColorScheme before it is disposed,
            // because it is not touched after Dispose. When the helper returns no set, the button
            // gets the bare color with no scheme reference.
            HncParameterSetModule.HncParameterSet ptrColorScheme = helper.GetParameterSet(HslAppModule.ParameterType.COLOR_SCHEME, -1, -1);
            if (ptrColorScheme != null)
            {
                Hnc.Controls.Widgets.ColorScheme cs = Hnc.Office.Util.ParameterSetUtil.ToColorScheme(ptrColorScheme);
                if (info != null)
                    info.ColorSchemeRef = cs;
                ptrColorScheme.Dispose();
            }
            colorButton.ColorInfo = info;
        }
    }
    /// <summary>
    /// Reports the same emphasis color to the color picker using the same byte layout as
    /// EmphasisColorUpdater, but attaches no color scheme. The base receives ORIGIN_COLOR_SCHEME as
    /// its parameter type. Returns null when the frame or helper is missing.
    /// </summary>
    internal class EmphasisColorListUpdater : HslColorPickerUpdater
    {
        public EmphasisColorListUpdater()
            : base
            (
                HslAppModule.ParameterType.ORIGIN_COLOR_SCHEME 
            )
        {
        }
        
        protected override Hnc.Controls.Widgets.ColorInfo OnGetColorInfo()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return null;
            int emphasisColor = helper.GetEmphasisColor();
            byte[] colorByteArray = BitConverter.GetBytes(emphasisColor);
            System.Windows.Media.Color cr = System.Windows.Media.Color.FromRgb(colorByteArray[0], colorByteArray[1], colorByteArray[2]);
            Hnc.Controls.Widgets.ColorInfo info = new Hnc.Controls.Widgets.ColorInfo(cr);
            return info;
        }
    }
    #endregion
#endregion

#region View_SlideShow_SeriesGroupList

    internal class CustomShowButtonUpdater : HslUpdater
    {
        /// <summary>
        /// The base check comes first; after it, action 53452 on the current frame decides.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(53452, true);
        }

        /// <summary>
        /// Fixed name handed to the base class through GetDRMCommandName. StampButtonUpdater,
        /// Stamp1Updater and Stamp2Updater each return their own name the same way.
        /// </summary>
        protected override string GetDRMCommandName()
        {
            return "CustomShowButton";
        }
    }

    internal class CustomShowListUpdater : HslUpdater
    {
        /// <summary>
        /// Rebuilds the custom-show list from the frame on every update.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (widget == null)
                return;

            Hnc.Controls.Widgets.List list = widget as Hnc.Controls.Widgets.List;
            if (list == null)
                return;
            // Cleared before the frame check, so with no frame the list ends up empty rather than
            // showing stale show names.
            list.RemoveAll();

            HslFrame frame = HslApp.Instance.Current;
            if(frame == null)
                return;

            int count = frame.GetCustomShowsCount();
            // With no shows, a single disabled placeholder from the string resource
            // IDS_CustomShowNone is added so the list isn't blank. A negative count matches
            // neither case and leaves the list empty.
            if (count == 0)
            {
                Hnc.Controls.Data data = new Hnc.Controls.Data(
                    HslApp.StringManager.GetString("IDS_CustomShowNone"), null);
                data.IsEnabled = false;
                list.AddItem(data);
                return;
            }
            // One item per show, in frame index order; for example, a count of 3 asks for names 0,
            // 1 and 2.
            for (int i = 0; i < count; ++i)
            {
                string name = frame.GetCustomShowsName(i);
                Hnc.Controls.Data item = new Hnc.Controls.Data(name, null);
                list.AddItem(item);
            }
        }
    }

#endregion

#region Bar_EditSlides_ButtonGroup
    #region RemoveSlideShowAndComment
    internal class RemoveRecordShowButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Base check first, then action 53475 on the current frame.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) 
                return false;
            return frame.IsEnabledAction(53475, true);
        }
    }
    /// <summary>
    /// Empty updaters for the remove-timing and remove-description commands; their behavior comes
    /// from HslUpdater.
    /// </summary>
    internal class RemoveRecordTimeCurrentPageUpdater : HslUpdater { }
    internal class ShowPageListDlgUpdater : HslUpdater { }
    internal class RemoveRecordTimeAllUpdater : HslUpdater { }
    internal class RemoveDescriptionCurrentPageUpdater : HslUpdater { }
    internal class RemoveDescriptionAllUpdater : HslUpdater { }
    #endregion
#endregion

#region Bar_TabList_Arrow
    #region CursorShape
    /// <summary>
    /// Checkable cursor-shape updaters with no overrides; checked and enabled state come wholly
    /// from HslCheckableUpdater.
    /// </summary>
    internal class CursorArrowUpdater : HslCheckableUpdater { }
    internal class CursorFingerUpdater : HslCheckableUpdater { }
    internal class CursorBigArrowUpdater : HslCheckableUpdater { }
    internal class CursorCatUpdater : HslCheckableUpdater { }
    internal class CursorStarUpdater : HslCheckableUpdater { }
    internal class CursorBatonUpdater : HslCheckableUpdater { }
    internal class Cursor6BUpdater : HslCheckableUpdater { }
    internal class CursorGigiUpdater : HslCheckableUpdater { }
    internal class CursorMamanUpdater : HslCheckableUpdater { }
    internal class CursorAmogaeUpdater : HslCheckableUpdater { }
    #endregion
    #region PointerSlideShow
    /// <summary>
    /// PointerSpotlightUpdater is a plain HslUpdater, while the two laser pointers are checkable.
    /// </summary>
    internal class PointerSpotlightUpdater : HslUpdater { }
    internal class PointerSpotLaserUpdater : HslCheckableUpdater { }
    internal class PointerLineLaserUpdater : HslCheckableUpdater { }
    #endregion
    #region ArrowDisplay
    /// <summary>
    /// Checkable arrow-display modes with no overrides.
    /// </summary>
    internal class AutoArrowModeUpdater : HslCheckableUpdater { }
    internal class ShowArrowModeUpdater : HslCheckableUpdater { }
    internal class HideArrowModeUpdater : HslCheckableUpdater { }
    #endregion
#endregion

#region Bar_TabList_Stamp
    #region StampSlideShow
    internal class StampButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Base check first, then action 53476.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(53476, true);
        }
        protected override string GetDRMCommandName()
        {
            return "StampButton";
        }
    }
    internal class Stamp1Updater : HslUpdater
    {
        /// <summary>
        /// Base check first, then action 53477.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(53477, true);
        }
        protected override string GetDRMCommandName()
        {
            return "Stamp1";
        }
    }
    internal class Stamp2Updater : HslUpdater 
    {
        /// <summary>
        /// Base check first, then action 53478.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(53478, true);
        }
        protected override string GetDRMCommandName()
        {
            return "Stamp2";
        }

    }

    internal class Stamp1ListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// The stamp index is looked up by the updater's ActionId rather than the id argument, so
        /// Stamp1 and Stamp2 lists differ only in the action they are bound to. With no frame or
        /// helper the index is 0.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return 0;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return 0;
            return helper.GetStampIndex(ActionId);
        }
    }

    internal class Stamp2ListUpdater : HslSelectEditableUpdater
    {
        /// <summary>
        /// Same lookup as Stamp1ListUpdater, keyed by this updater's own ActionId.
        /// </summary>
        protected override int OnGetSelectedIndex(string id)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return 0;
            HslAppModule.HslUIHelper helper = frame.GetUIHelper();
            if (helper == null)
                return 0;
            return helper.GetStampIndex(ActionId);
        }
    }

    #endregion
#endregion

#region View_SlideShow_Enhance
    #region MemoSlideShow
    internal class ShowMemoUpdater : HslUpdater
    {
        /// <summary>
        /// Base check first, then action 34525 on the current frame.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            if (!base.OnIsEnabled()) return false;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(34525, true);
        }
    }
    /// <summary>
    /// Memo commands with no overrides; only the visibility toggle is checkable.
    /// </summary>
    internal class ShowVisibleMemoUpdater : HslCheckableUpdater { }
    internal class ShowAddMemoUpdater : HslUpdater { }
    internal class ShowEditMemoUpdater : HslUpdater { }
    internal class ShowCopyMemoUpdater : HslUpdater { }
    internal class ShowInsertMemoUpdater : HslUpdater { }
    internal class ShowRemoveMemoUpdater : HslUpdater { }
    #endregion
    #region ShowBrush

    /// <summary>
    /// Checkable ink-tool updaters with no overrides.
    /// </summary>
    internal class InkPenUpdater : HslCheckableUpdater { }

    internal class InkSignPenUpdater : HslCheckableUpdater { }

    internal class InkMarkerSignPenUpdater : HslCheckableUpdater { }

    internal class InkMarkerPenUpdater : HslCheckableUpdater { }

    internal class InkEraseUpdater : HslCheckableUpdater { }

    internal class InkEraserUpdater : HslCheckableUpdater { }

    internal class InkColorUpdater : HslColorPickerUpdater 
    {
        /// <summary>
        /// The color picker is built with the COLOR parameter type.
        /// </summary>
        public InkColorUpdater() : base(HslAppModule.ParameterType.COLOR)
        {
        }
    }

    internal class InkColorButtonUpdater : HslUpdater
    {
        /// <summary>
        /// Unlike most enable checks here, base.OnIsEnabled is not consulted. The button is enabled
        /// exactly when the frame reports action 34524 enabled, and disabled when there is no
        /// frame.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;
            return frame.IsEnabledAction(34524, true);
        }

        protected override bool OnIsCheckLayout()
        {
            return false;
        }
    }
    #endregion
    #region ArrowHide
    /// <summary>
    /// Plain updaters with no overrides for arrow hiding and slide-show control commands.
    /// </summary>
    internal class ShowArrowShowHideUpdater : HslUpdater { }
    internal class ShowNextHidePageUpdater : HslUpdater { }
    #endregion
    #region SlideShowCont
    internal class ShowTrayWindowUpdater : HslUpdater { }
    internal class ShowSlideShowPopupMenuUpdater : HslUpdater { }
    internal class ShowChangeDisplayUpdater : HslUpdater { }
    #endregion
#endregion
}

/*
 * Keeps a translation results panel in the workspace in step with the current frame's translate
 * manager, and decides when the commands around that panel are enabled or visible. On each update
 * the main updater reads the manager's list of TranslateData and rebuilds the panel: one expander
 * per shape (itemID), holding a single-column list with one item per translated entry. In review
 * state it may instead only recolor modified entries. Clicking an item selects the matching text
 * in the slide through the marker. A right-click stores the clicked entry in
 * HslUpdateWidgetManager.Instance.TranslateData, where the per-item insert updater reads it back.
 * When the list is empty and the manager holds an error, the last error is shown once and can lead
 * to login, a payment page or logout.
 */
namespace Hsl.Updater.Translate
{
    using Hnc.Controls;
    using Hnc.Controls.Native;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hsl;
    using Hsl.Actor.Tool;
    using HslApp = Hsl.HslApp;
    using HslAppModule;
    using System;
    using System.Collections.Generic;
    using System.Windows.Media;
    using System.Diagnostics;
    using HncOfficeModule;
    using Visibility = Hnc.Controls.AttrType.Visibility;
    using MessageBoxButton = System.Windows.MessageBoxButton;

    internal partial class TranslateWSResultUpdater : HslUpdater
    {
        /// <summary>
        /// Looks up a widget by ID in the current frame's workspace, including descendants when the
        /// flag is true. Every caller here passes true and casts with `as`, so a missing or
        /// differently typed widget comes back as null and the caller stops. It is static so the
        /// nested updaters can share it.
        /// </summary>
        private static Hnc.Controls.Views.View FindControl(string id, bool descendant)
        {
            return HslApp.FrameManager.CurrentFrame.WorkspaceManager.Find(id, descendant);
        }

        /// <summary>
        /// Enabled only when a current frame exists, is loaded and has a layout manager, and the
        /// active layout is one of the six listed types; any other layout value disables it.
        /// Several nested updaters repeat this same gate.
        /// </summary>
        protected override bool OnIsEnabled()
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
                return false;

            if (hslFrame.IsLoaded == false)
                return false;

            if (hslFrame.LayoutManager == null)
                return false;

            // The layout type comes back as an int, so each enum member is cast before comparing.
            int iActiveType = hslFrame.LayoutManager.GetActiveLayoutType();
            if (iActiveType != (int)Hsl.LayoutType.kLayout_Normal &&
                iActiveType != (int)Hsl.LayoutType.kLayout_SlideShow &&
                iActiveType != (int)Hsl.LayoutType.kLayout_Outline &&
                iActiveType != (int)Hsl.LayoutType.kLayout_Browse &&
                iActiveType != (int)Hsl.LayoutType.kLayout_Reading &&
                iActiveType != (int)Hsl.LayoutType.kLayout_Notes)
                return false;

            return true;
        }

        /// <summary>
        /// Refreshes the panel, the progress bar, its label and the reset button. If the frame,
        /// marker, any of these widgets or the translate manager is missing, it returns without
        /// touching anything.
        /// </summary>
        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
                return;

            HslMarker hslMarker = hslFrame.GetMarker();
            if (hslMarker == null)
                return;

            Linear linear = FindControl("IDC_ResultLinear", true) as Linear;
            if (linear == null)
                return;

            Progress progress = FindControl("IDC_Translate_ProgressBar", true) as Progress;
            if (progress == null)
                return;

            Hnc.Controls.Widgets.Label progressLabel = FindControl("IDC_Translate_ProgressLabel", true) as Hnc.Controls.Widgets.Label;
            if (progressLabel == null)
                return;

            Hnc.Controls.Widgets.Button progressStopButton = FindControl("IDC_BUTTON_RESET_TRANSLATE", true) as Hnc.Controls.Widgets.Button;
            if (progressStopButton == null)
                return;

            HslTranslateManager translateManager = hslFrame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            // A slide ID that differs from the GUID of the slide now shown means the stored
            // results belong to another slide. The panel is cleared, progress is hidden, reset is
            // disabled and the manager is reset, so moving to another slide drops the translation
            // session.
            if (translateManager.GetSlideId() != hslFrame.GetSlidePageGUID(hslFrame.GetSlidePageIndex()))
            {
                linear.Clear();
                progress.Visibility = Visibility.Hidden;
                progressLabel.Visibility = Visibility.Hidden;
                progressStopButton.IsEnabled = false;
                translateManager.OnTranslateReset();
                return;
            }

            // The state is read before the list because the empty-list branch needs it for its
            // error check.
            int iTranslateState = (int)translateManager.GetTranslateState();

            List<TranslateData> dataList = new List<TranslateData>();

            if (dataList == null)
                return;

            // The manager fills the list through the ref parameter; everything below works on that
            // returned list.
            translateManager.GetTranslateList(ref dataList);
            // An empty list hides the panel the same way a slide mismatch does, but the manager is
            // not reset.
            if (dataList.Count == 0)
            {
                linear.Clear();
                progress.Visibility = Visibility.Hidden;
                progressLabel.Visibility = Visibility.Hidden;
                progressStopButton.IsEnabled = false;

                // An error is shown only when the error flag is set and the state is at least INIT
                // but not TRANSLATING. The flag is cleared before showing, so the next update pass
                // does not report the same error again. For example, with the state TRANSLATING
                // and the flag set, nothing is shown and the flag stays set until the state
                // changes.
                if (translateManager.IsErrorState() == true && iTranslateState >= (int)TranslationState.KTRANS_STATUS_INIT && iTranslateState != (int)TranslationState.KTRANS_STATUS_TRANSLATING)
                {
                    translateManager.SetErrorState(false);

                    TranslateLastError();
                }

                return;
            }

            // In REVIEW state the panel is rebuilt only when the manager asks for a result update;
            // otherwise the existing items are just recolored, which keeps the built expanders and
            // lists. Every other state always rebuilds.
            if (iTranslateState == (int)TranslationState.KTRANS_STATUS_REVIEW)
            {
                if (translateManager.IsUpdateResult() == true)
                {
                    UpdateResult(hslMarker, linear, dataList);
                }
                else
                {
                    UpdatColorChange(linear, dataList);
                }
            }
            else
            {
                UpdateResult(hslMarker, linear, dataList);
            }

            // The progress value comes from the manager again through the frame proxy. A value of
            // -1 hides the progress widgets.
            double dProgressValue = hslFrame.FrameProxy.GetTranslateManager().GetProgressValue();

            UpdateProgressBar(progress, progressLabel, progressStopButton, dProgressValue);

            // Called last, so the update-result request is consumed only after the rebuild it
            // asked for.
            translateManager.ResetUpdateResult();
        }

        /// <summary>
        /// Click handler for each result list. It walks up from the clicked list to its expander
        /// and then to the panel. It clears the selection in every other list, so only one item is
        /// selected across the panel. It then selects the matching text in the slide.
        /// </summary>
        private void list_Commanding(object sender, EventArgs e)
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
                return;

            HslMarker hslMarker = hslFrame.GetMarker();
            if (hslMarker == null)
                return;

            HslTranslateManager translateManager = hslFrame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            List clickedList = sender as List;
            if (clickedList == null)
                return;

            var expander = clickedList.Parent as Hnc.Controls.Widgets.Expander;
            if (expander == null)
                return;

            var linear = expander.Parent as Linear;
            if (linear == null)
                return;

            foreach (var widget in linear.Children)
            {
                var ex = widget as Hnc.Controls.Widgets.Expander;
                if (ex != null)
                {
                    var list = ex.Child as List;
                    if (list != null)
                    {
                        // This is a reference comparison, so only the clicked list keeps its
                        // selection.
                        if (list != clickedList)
                            list.SelectedIndex = -1;
                    }
                }
            }

            // Focus moves to the main view before the text selection is made.
            hslFrame.SetFocusMainView();

            // The list Id holds the shape's itemID as a string, set in UpdateResult, and is parsed
            // back to an int. Selection happens only if the marker reports that shape as
            // contained, with the flag false here.
            if (hslMarker.IsContainedShape(Int32.Parse(clickedList.Id), false))
            {
                // The selected item's Tag is the TranslateData attached in UpdateResult.
                TranslateData data = clickedList.SelectedItem.Tag as TranslateData;
                if (data != null)
                {
                    List<TranslateData> dataList = new List<TranslateData>();

                    if (dataList == null)
                        return;

                    translateManager.GetTranslateList(ref dataList);

                    // If the list holds an already modified entry with the same item, row, column
                    // and paragraph, the paragraph is selected with -1 for both positions and the
                    // method returns. Otherwise the manager's stored start and end for that
                    // paragraph are used. Example: clicking shape 5, paragraph 2, while the list
                    // has shape 5, paragraph 2 marked modified, takes the -1 path.
                    for (int i = 0; i < dataList.Count; ++i)
                    {
                        if (Int32.Parse(clickedList.Id) == dataList[i].itemID
                            && data.row == dataList[i].row
                            && data.col == dataList[i].col
                            && dataList[i].paraIndex == data.paraIndex
                            && dataList[i].isModify == true)
                        {
                            hslMarker.SelectTextByParaIndex(Int32.Parse(clickedList.Id), data.paraIndex, -1, -1, data.row, data.col);
                            return;
                        }
                    }

                    int iStartPosition = (int)translateManager.GetStartPositionByParaIndex(data.paraIndex);
                    int iEndPosition = (int)translateManager.GetEndPositionByParaIndex(data.paraIndex);

                    hslMarker.SelectTextByParaIndex(Int32.Parse(clickedList.Id), data.paraIndex, iStartPosition, iEndPosition, data.row, data.col);
                }
                else
                {
                    // When the selected item has no TranslateData, all text is selected, but only
                    // if EditText returns something other than -1.
                    if (hslMarker.EditText() != -1)
                        hslMarker.SelectAllText();
                }
            }
        }

        /// <summary>
        /// Loads the context menu and needs the sender to be a List widget. It stores the
        /// TranslateData of the item at ExecuteIndex in the shared HslUpdateWidgetManager slot,
        /// then opens the menu anchored at the widget. The slot is set before the menu opens, so
        /// the per-item updaters read the clicked entry.
        /// </summary>
        void list_ExecuteContextMenu(object sender, EventArgs e)
        {
            ContextMenu menu = HslApp.ContextMenuManager.Load("IDC_WSTranslateMenu", true);
            if (menu == null)
                return;

            Hnc.Controls.Widgets.Widget widget = sender as Hnc.Controls.Widgets.Widget;
            if (widget == null)
                return;

            List clickedList = sender as List;
            if (clickedList == null)
                return;

            var data = clickedList.GetItemAt(clickedList.ExecuteIndex);
            if (data == null)
                return;

            HslUpdateWidgetManager.Instance.TranslateData = data.Tag as TranslateData;

            HslApp.ContextMenuManager.Open(menu, widget, widget);
        }

        /// <summary>
        /// Rebuilds the panel from scratch, grouping entries by itemID. The first entry for a shape
        /// creates an expander captioned with shapeName, whose Id is the itemID and whose child is
        /// a one-column list. Later entries with the same itemID are appended to that expander's
        /// list. Example: entries (item 3, para 0), (item 3, para 1), (item 7, para 0) give two
        /// expanders, the first with two items.
        /// </summary>
        private void UpdateResult(HslMarker marker, Linear linear, List<TranslateData> dataList)
        {
            linear.Clear();

            for (int i = 0; i < dataList.Count; ++i)
            {
                var expander = new Hnc.Controls.Widgets.Expander(HslApp.ControlEngine);
                if (expander == null)
                    return;

                var clickedList = new List(HslApp.ControlEngine, null);
                if (clickedList == null)
                    return;
                clickedList.Id = dataList[i].itemID.ToString();
                clickedList.Width = -2;
                clickedList.Height = -2;
                clickedList.Style = ListItemStyle.BorderBottom;
                clickedList.ColCount = 1;
                clickedList.IsFixColCount = true;
                // Handlers go on every new list, but a list built for an entry whose shape already
                // has an expander is never added to the panel.
                clickedList.ExecuteContextMenu += new EventHandler(list_ExecuteContextMenu);
                clickedList.ContainerType = Hnc.Controls.ContainerType.Horizontal;
                clickedList.Commanding += new EventHandler(list_Commanding);

                expander.Caption = dataList[i].shapeName;
                expander.ContainerType = Hnc.Controls.ContainerType.Horizontal;

                string strText = dataList[i].translatedText;

                Data data = new Data(null, null, null);
                if (data == null)
                    return;
                data.Caption = strText;
                // The Tag carries the whole TranslateData, so the click and context-menu handlers
                // can recover item, row, column and paragraph.
                data.Tag = dataList[i];
                clickedList.AddItem(data);

                bool isModifyShape = false;
                // Looks for an expander already built for this itemID. If found, the same Data is
                // appended to its list, and the newly built expander and list are dropped.
                foreach (Widget widget in linear.Children)
                {
                    Hnc.Controls.Widgets.Expander exp = (Hnc.Controls.Widgets.Expander)widget;

                    if (exp.Id == dataList[i].itemID.ToString())
                    {
                        var list = exp.Child as List;
                        if (list != null)
                        {
                            list.AddItem(data);
                            isModifyShape = true;
                        }
                    }
                }

                if (isModifyShape == false)
                {
                    // The Id is set only on expanders that are kept, which is what the itemID
                    // lookup above matches against.
                    expander.Id = dataList[i].itemID.ToString();
                    expander.Caption = dataList[i].shapeName;
                    expander.Child = clickedList;
                    linear.Add(expander);

                    // Shapes the marker does not report as contained (flag true) get a hidden
                    // expander and list rather than none, so they still take their place in panel
                    // order.
                    if (marker.IsContainedShape(Int32.Parse(clickedList.Id), true) == false)
                    {
                        expander.Visibility = Visibility.Hidden;
                        clickedList.Visibility = Visibility.Hidden;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the expanders and their items in panel order. A single running counter pairs each
        /// item with dataList[counter], and modified entries are colored red. Example: expanders
        /// with 2 and 1 items map to indices 0, 1 and 2. It only sets red and never restores
        /// another color.
        /// </summary>
        private void UpdatColorChange(Linear linear, List<TranslateData> dataList)
        {
            int iCount = 0;

            for (int i = 0; i < linear.Count; ++i)
            {
                Hnc.Controls.Widgets.Expander expander = linear.GetAt(i) as Hnc.Controls.Widgets.Expander;

                if (expander == null)
                    continue;

                List clickedList = expander.Child as List;

                if (clickedList == null)
                    continue;

                for (int j = 0; j < clickedList.ItemsCount; ++j)
                {
                    if (dataList[iCount].isModify == true)
                    {
                        clickedList.GetItemAt(j).CaptionColor = Brushes.Red;
                    }

                    ++iCount;
                }
            }
        }

        /// <summary>
        /// The bar's value is always assigned. A value of -1 hides the bar and label and disables
        /// reset. Any other value shows them, sets the label to the value followed by a percent
        /// sign (42 gives "42%") and enables reset.
        /// </summary>
        private void UpdateProgressBar(Hnc.Controls.Widgets.Progress progress, Hnc.Controls.Widgets.Label progressLabel, Hnc.Controls.Widgets.Button resetButton, double progressValue)
        {
            progress.Cur = progressValue;

            if (progressValue != -1)
            {
                progress.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                progressLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                progressLabel.Caption = String.Format("{0}%", progress.Cur.ToString());
                resetButton.IsEnabled = true;
            }
            else
            {
                progress.Visibility = Visibility.Hidden;
                progressLabel.Visibility = Visibility.Hidden;
                resetButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Shows the manager's last error to the user. It returns silently when the code is -1 or
        /// the message is null or empty. The code, cast to KTRANS_STATUS_CODE, picks the follow-up
        /// action.
        /// </summary>
        private void TranslateLastError()
        {
            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
                return;

            HslTranslateManager translateManager = hslFrame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            int iLastErrorCode = translateManager.GetLastErrorCode();
            if (iLastErrorCode == -1)
                return;

            string strLastErrorMessage = translateManager.GetLastErrorMessage();
            if (String.IsNullOrEmpty(strLastErrorMessage))
                return;

            HncTranslatorSessionUIProxy sessionProxy = new HncTranslatorSessionUIProxy();
            if (sessionProxy == null)
                return;

            switch ((KTRANS_STATUS_CODE)iLastErrorCode)
            {
                // Low balance: the remaining paid amount is refreshed first. If the login payment
                // flag is on, an OK/Cancel warning is shown, and only a return of 1 runs the
                // TranslateLogIn command; otherwise an OK-only warning is shown.
                case KTRANS_STATUS_CODE.KTRANS_SC_LOW_BALANCE:
                    {
                        translateManager.RefreshPaidRemainAmount();

                        if (translateManager.GetIsPaymentFlag((int)HslUserPaymentApiType.kUserPaymentApiType_Login) == true)
                        {
                            if (HslApp.Framework.WarningMessage(strLastErrorMessage, "", (int)MessageBoxButton.OKCancel, null, 0, "") == 1)
                            {
                                Command CommandRef = HslApp.CommandManager.GetCommand("TranslateLogIn");

                                HslApp.ActorManager.Run(CommandRef);
                            }
                        }
                        else
                        {
                            HslApp.Framework.WarningMessage(strLastErrorMessage, "", (int)MessageBoxButton.OK, null, 0, "");
                        }
                    }
                    break;
                // Term changed: on a return of 1, an external process is started through shell
                // execute with the "open" verb and the session proxy's payment URL as its
                // argument.
                case KTRANS_STATUS_CODE.KTRANS_SC_TERM_CHANGED:
                    {
                        if (HslApp.Framework.WarningMessage(strLastErrorMessage, "", (int)MessageBoxButton.OKCancel, null, 0, "") == 1)
                        {
                            ProcessStartInfo proc = new ProcessStartInfo();
                            proc.UseShellExecute = true;
                            proc.Verb = "open";
                            proc.FileName = "iexplore.exe";
                            proc.Arguments = sessionProxy.GetUserPaymentUrl();
                            System.Diagnostics.Process.Start(proc);
                        }
                    }
                    break;
                // Invalid token: only when the session proxy says the session is no longer valid
                // does it warn, log out and refresh the remaining amount. A still-valid session
                // shows nothing.
                case KTRANS_STATUS_CODE.KTRANS_SC_INVALID_USER_TOKEN:
                    {
                        if (sessionProxy.CheckValidSession() == false)
                        {
                            HslApp.Framework.WarningMessage(strLastErrorMessage, "", (int)MessageBoxButton.OK, null, 0, "");
                            NetfficeUtil.LogoutNetffice();
                            translateManager.RefreshPaidRemainAmount();
                        }
                    }
                    break;
                // Every other code just shows the message with an OK button.
                default:
                    {
                        HslApp.Framework.WarningMessage(strLastErrorMessage, "", (int)MessageBoxButton.OK, null, 0, "");
                    }
                    break;
            }
        }

        /// <summary>
        /// Enabled only when the base gate passes and the panel has children. The manager's slide
        /// ID must match the current slide, at least one entry must not yet be modified, and the UI
        /// helper must report the slide as translated.
        /// </summary>
        private class TranslateInsertAllUpdater : HslUpdater
        {
            protected override bool OnIsEnabled()
            {
                if (base.OnIsEnabled() == false)
                    return false;

                Linear linear = FindControl("IDC_ResultLinear", true) as Linear;
                if (linear == null)
                    return false;

                if (linear.Children.Count <= 0)
                    return false;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return false;

                HslTranslateManager translateManager = hslFrame.FrameProxy.GetTranslateManager();
                if (translateManager == null)
                    return false;

                if (translateManager.GetSlideId() != hslFrame.GetSlidePageGUID(hslFrame.GetSlidePageIndex()))
                    return false;

                List<TranslateData> dataList = new List<TranslateData>();

                if (dataList == null)
                    return false;

                translateManager.GetTranslateList(ref dataList);

                // Starts true and flips at the first unmodified entry, so both an empty list and
                // an all-modified list disable the command.
                bool bModify = true;

                for (int i = 0; i < dataList.Count; ++i)
                {
                    if (dataList[i].isModify == false)
                    {
                        bModify = false;
                        break;
                    }
                }

                if (bModify == true)
                    return false;

                HslUIHelper slideHelper = hslFrame.GetUIHelper();
                if (slideHelper == null)
                    return false;

                return slideHelper.IsSlideTranslate();
            }
        }

        /// <summary>
        /// Per-item counterpart that reads the entry stored by the context-menu handler. If nothing
        /// is stored, it is disabled. It is also disabled when any list entry with the same itemID
        /// and paraIndex is already modified; unlike the click handler, row and column are not
        /// compared. It does not call the base gate.
        /// </summary>
        private class TranslateInsertUpdater : HslUpdater
        {
            protected override bool OnIsEnabled()
            {
                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return false;

                HslTranslateManager translateManager = hslFrame.FrameProxy.GetTranslateManager();
                if (translateManager == null)
                    return false;

                TranslateData clickData = HslUpdateWidgetManager.Instance.TranslateData;
                if (clickData == null)
                    return false;

                List<TranslateData> dataList = new List<TranslateData>();

                if (dataList == null)
                    return false;

                translateManager.GetTranslateList(ref dataList);

                for (int i = 0; i < dataList.Count; ++i)
                {
                    if (clickData.itemID == dataList[i].itemID &&
                        clickData.paraIndex == dataList[i].paraIndex &&
                        dataList[i].isModify == true)
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Inherits the insert-all enable rule unchanged.
        /// </summary>
        private class TranslateWSAllApplyOverwriteUpdater : TranslateInsertAllUpdater
        {
        }

        /// <summary>
        /// Inherits the single-entry insert enable rule unchanged.
        /// </summary>
        private class TranslateWSOverwriteUpdater : TranslateInsertUpdater
        {

        }

        /// <summary>
        /// Enabled when the base gate passes, the panel exists, the frame is loaded, the layout is
        /// accepted and the panel is not empty. OnUpdate further sets a button's enabled flag from
        /// the translate state.
        /// </summary>
        private class TranslateWSResetUpdater : HslUpdater
        {
            protected override bool OnIsEnabled()
            {
                if (base.OnIsEnabled() == false)
                    return false;

                Linear linear = FindControl("IDC_ResultLinear", true) as Linear;
                if (linear == null)
                    return false;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return false;

                if (hslFrame.IsLoaded == false)
                    return false;

                if (hslFrame.LayoutManager == null)
                    return false;

                int iActiveType = hslFrame.LayoutManager.GetActiveLayoutType();
                if (iActiveType != (int)Hsl.LayoutType.kLayout_Normal &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_SlideShow &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Outline &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Browse &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Reading &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Notes)
                    return false;

                if (linear.Children.Count == 0)
                    return false;

                return true;
            }

            protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
            {
                // Widgets that are not buttons are left alone.
                if ((widget is Hnc.Controls.Widgets.Button) == false)
                    return;

                Hnc.Controls.Widgets.Button buttonWidget = widget as Hnc.Controls.Widgets.Button;
                if (buttonWidget == null)
                    return;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return;

                Hnc.Controls.Widgets.Button button = widget as Hnc.Controls.Widgets.Button;
                if (button == null)
                    return;

                // A state at or below INIT disables the button; any later state enables it.
                if ((int)hslFrame.FrameProxy.GetTranslateManager().GetTranslateState() <= (int)TranslationState.KTRANS_STATUS_INIT)
                {
                    button.IsEnabled = false;
                }
                else
                {
                    button.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Collapses the widget when the framework option "TFOffice" is set and shows it otherwise.
        /// Its enabled check uses the same frame and layout gate as the main updater.
        /// </summary>
        private class TranslateWSHelpUpdater : HslUpdater
        {
            protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
            {
                base.OnVisible(widget);

                if (widget.Engine.Framework.IsOption("TFOffice"))
                {
                    widget.Visibility = Hnc.Controls.AttrType.Visibility.Collapsed;
                }
                else
                {
                    widget.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                }
            }

            protected override bool OnIsEnabled()
            {
                if (base.OnIsEnabled() == false)
                    return false;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return false;

                if (hslFrame.IsLoaded == false)
                    return false;

                if (hslFrame.LayoutManager == null)
                    return false;

                int iActiveType = hslFrame.LayoutManager.GetActiveLayoutType();
                if (iActiveType != (int)Hsl.LayoutType.kLayout_Normal &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_SlideShow &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Outline &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Browse &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Reading &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Notes)
                    return false;

                return true;
            }
        }

        /// <summary>
        /// Switches an account button between a plain login command and a holder of account
        /// entries, depending on login and session state.
        /// </summary>
        private class TranslateUserAccountUpdater : HslUpdater
        {
            /// <summary>
            /// Caches the button's original CommandRef the first time OnUpdate runs, so it can be
            /// put back after being cleared while logged in. It is filled only once.
            /// </summary>
            Command commandRef;

            protected override bool OnIsEnabled()
            {
                if (base.OnIsEnabled() == false)
                    return false;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return false;

                if (hslFrame.IsLoaded == false)
                    return false;

                if (hslFrame.LayoutManager == null)
                    return false;

                int iActiveType = hslFrame.LayoutManager.GetActiveLayoutType();
                if (iActiveType != (int)Hsl.LayoutType.kLayout_Normal &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_SlideShow &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Outline &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Browse &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Reading &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Notes)
                    return false;

                return true;
            }

            /// <summary>
            /// Visible only when the login payment flag is on and the "TFOffice" option is not set.
            /// </summary>
            protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
            {
                base.OnVisible(widget);

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return;

                widget.Visibility = (hslFrame.FrameProxy.GetTranslateManager().GetIsPaymentFlag((int)HslUserPaymentApiType.kUserPaymentApiType_Login)
                    && !widget.Engine.Framework.IsOption("TFOffice"))
                    ? Visibility.Visible
                    : Visibility.Collapsed;
            }

            protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
            {
                if (widget.Engine.Framework.IsOption("TFOffice"))
                    return;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return;

                HslTranslateManager translateManager = hslFrame.FrameProxy.GetTranslateManager();
                if (translateManager == null)
                    return;

                HncTranslatorSessionUIProxy sessionProxy = new HncTranslatorSessionUIProxy();
                if (sessionProxy == null)
                    return;

                Hnc.Controls.Widgets.Button button = widget as Hnc.Controls.Widgets.Button;
                if (button != null)
                {
                    string strUserId = string.Empty;

                    if (commandRef == null)
                        commandRef = button.CommandRef;

                    // Three cases. Logged in with a valid session builds the account entries.
                    // Logged in with an invalid session reverts to the login button, marks the
                    // user logged out and warns. Not logged in reverts to the login button.
                    if (translateManager.GetLogin() == true)
                    {
                        if (translateManager.GetValidSession() == true)
                        {
                            strUserId = sessionProxy.GetLoginUserId();

                            // While logged in, the command is cleared and the style changed; the
                            // cached commandRef restores the command in the other branches.
                            button.CommandRef = null;
                            button.ButtonStyle = ButtonStyle.NoBkgnd;

                            // Entries are added only when the button has none, so repeated updates
                            // do not duplicate them. The other branches call Clear, so a later
                            // login rebuilds them. The expert entry and its separator appear only
                            // if that payment flag is on at rebuild time.
                            if (button.Children.Count < 1)
                            {
                                button.Add("TranslateUserInfo", "TranslateUserInfo", null, null);
                                button.Add(HslApp.StringManager.GetString("IDS_TranslateAccountManagement"), "TranslateAccountManagement", null, "A");
                                button.Add(new Hnc.Controls.Widgets.Separator(HslApp.ControlEngine), "");

                                if (hslFrame.FrameProxy.GetTranslateManager().GetIsPaymentFlag((int)HslUserPaymentApiType.kUserPaymentApiType_Expert))
                                {
                                    button.Add(HslApp.StringManager.GetString("IDS_TranslateExpert"), "TranslateExpert", null, "E");
                                    button.Add(new Hnc.Controls.Widgets.Separator(HslApp.ControlEngine), "");
                                }

                                button.Add(HslApp.StringManager.GetString("IDS_TranslateRefresh"), "TranslateRefresh", null, "R");
                                button.Add(new Hnc.Controls.Widgets.Separator(HslApp.ControlEngine), "");
                                button.Add(HslApp.StringManager.GetString("IDS_Logout"), "TranslateLogOut", null, "L");
                            }
                        }
                        else
                        {
                            strUserId = HslApp.StringManager.GetString("IDS_Login");

                            button.ButtonStyle = ButtonStyle.Normal;
                            button.Clear();

                            if (button.CommandRef == null)
                                button.CommandRef = commandRef;

                            // Setting login to false sends the next update down the not-logged-in
                            // branch, so this warning shows once per invalid session.
                            translateManager.SetLogin(false);

                            HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_STATUS_INVALID_USER_TOKEN"), "", (int)MessageBoxButton.OK, null, 0, "");
                        }
                    }
                    else
                    {
                        strUserId = HslApp.StringManager.GetString("IDS_Login");

                        button.ButtonStyle = ButtonStyle.Normal;
                        button.Clear();

                        if (button.CommandRef == null)
                            button.CommandRef = commandRef;
                    }

                    // The tooltip is the user ID when logged in and the login string otherwise.
                    button.ToolTip = strUserId;
                }
            }
        }

        /// <summary>
        /// Enabled only when the first expander's list has at least one item and that first item's
        /// caption is not empty. Only the first expander and its first item are checked.
        /// </summary>
        private class TranslateWSCopyUpdater : HslUpdater
        {
            protected override bool OnIsEnabled()
            {
                if (base.OnIsEnabled() == false)
                    return false;

                Linear linear = FindControl("IDC_ResultLinear", true) as Linear;
                if (linear == null)
                    return false;

                if (linear.Children.Count == 0)
                    return false;

                Hnc.Controls.Widgets.Expander expander = linear.Children[0] as Hnc.Controls.Widgets.Expander;
                if (expander == null)
                    return false;

                List list = expander.Child as List;
                if (list == null)
                    return false;

                if (list.ItemsCount == 0)
                    return false;

                Data data = list.GetItemAt(0);
                if (data == null)
                    return false;

                return !string.IsNullOrEmpty(data.Caption);
            }
        }

        private class TranslateUserInfoUpdater : HslUpdater
        {
            /// <summary>
            /// Skipped under the "TFOffice" option. It refreshes the session and, if logged in,
            /// shows the user ID as the caption of a disabled button with a fixed ARGB text color.
            /// When not logged in, the button is left unchanged.
            /// </summary>
            protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
            {
                if (widget.Engine.Framework.IsOption("TFOffice"))
                    return;

                HncTranslatorSessionUIProxy sessionProxy = new HncTranslatorSessionUIProxy();
                Hnc.Controls.Widgets.Button button = widget as Hnc.Controls.Widgets.Button;

                if (sessionProxy != null && button != null)
                {
                    string strUserId = string.Empty;

                    sessionProxy.UpdateSession();

                    if (sessionProxy.IsLogined())
                    {
                        strUserId = sessionProxy.GetLoginUserId();
                    }
                    else
                    {
                        return;
                    }

                    button.IsEnabled = false;
                    button.Caption = strUserId;
                    button.SetTextColor(Color.FromArgb(0xB7, 0x33, 0x33, 0x33));
                }
            }

            /// <summary>
            /// Uses the same frame-loaded and accepted-layout gate as the main updater, on top of
            /// the base check.
            /// </summary>
            protected override bool OnIsEnabled()
            {
                if (base.OnIsEnabled() == false)
                    return false;

                HslFrame hslFrame = HslApp.Instance.Current;
                if (hslFrame == null)
                    return false;

                if (hslFrame.IsLoaded == false)
                    return false;

                if (hslFrame.LayoutManager == null)
                    return false;

                int iActiveType = hslFrame.LayoutManager.GetActiveLayoutType();
                if (iActiveType != (int)Hsl.LayoutType.kLayout_Normal &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_SlideShow &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Outline &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Browse &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Reading &&
                    iActiveType != (int)Hsl.LayoutType.kLayout_Notes)
                    return false;

                return true;
            }
        }
    }
}

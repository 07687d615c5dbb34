/*
 * Drives a find-and-replace dialog. A converter maps twelve dialog fields onto engine items, and
 * OnInit subscribes handlers to the dialog's events on the first successful init only. Each of the
 * four find or replace handlers converts the dialog's current set into an engine set, adds the
 * dialog window handle, runs one frame action and disposes it, raising the frame's IsFindAction
 * flag just for that run. Closing the dialog clears the frame's find-all data, and the DRM check
 * event asks the DRM manager whether the widget's command may execute.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Views;
    using Hnc.Controls.Widgets;
    using Hnc.Office.Dlg;
    using Hsl;
    using HslAppModule;
    using System;
    using System.Windows;

    internal class FindDlgActor : HslDlgActor
    {
        /// <summary>
        /// Sent to the dialog as field 12 with type 6 each time the dialog set is updated.
        /// </summary>
        private int replaceMode { get; set; }

        /// <summary>
        /// Sent as field 13 with type 6: true becomes 1 and false becomes 0.
        /// </summary>
        private bool IsDisableReplaceMode { get; set; }

        protected override void OnUpdateDlgSet(HncParameterSet dlgSet)
        {
            dlgSet.SetUInt(12, 6, this.replaceMode);
            dlgSet.SetUInt(13, 6, this.IsDisableReplaceMode ? 1 : 0);
        }

        protected override IParameterSetConverter OnCreateParameterSetConverter()
        {
            // Fields 0 and 1 use type 1 and fields 2 to 11 use type 6. Engine ids do not follow
            // field order, for example field 3 maps to 0x4007 and field 5 to 0x4004, so edit this
            // table pair by pair rather than by position.
            ParameterSetConverter converter = new ParameterSetConverter(0, SetId);
            converter.Add(0, 1, 0x4000, 1, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(1, 1, 0x4001, 1, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(2, 6, 0x4003, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(3, 6, 0x4007, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(4, 6, 0x4005, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(5, 6, 0x4004, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(6, 6, 0x4006, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(7, 6, 0x4013, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(8, 6, 0x4014, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(9, 6, 0x4015, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(10, 6, 0x4016, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            converter.Add(11, 6, 0x4008, 6, false, Hnc.Office.Dlg.ParameterSetConverter.ConvertDir.ConvertBoth);
            return converter;
        }

        /// <summary>
        /// Returns false when the base init fails, before any handler is attached; otherwise it
        /// returns true, even if the dialog is not a FindDlg.
        /// </summary>
        protected override bool OnInit(HslCommand command)
        {
            // IsInit is read before the base OnInit changes it, so the dialog's handlers are attached only once.
            bool firstInit = this.IsInit;
            if (!base.OnInit(command))
            {
                return false;
            }
            FindDlg dlg = base.Dlg as FindDlg;
            // Handlers are attached only when Dlg is a FindDlg; with any other dialog type the
            // find and replace events are never handled here.
            if (!firstInit && dlg != null)
            {
                dlg.ExecuteFind += new RoutedEventHandler(this.FindDlgActor_ExecuteFind);
                dlg.ExecuteFindAll += new RoutedEventHandler(this.FindDlgActor_ExecuteFindAll);
                dlg.ExecuteReplace += new RoutedEventHandler(this.FindDlgActor_ExecuteReplace);
                dlg.ExecuteReplaceAll += new RoutedEventHandler(this.FindDlgActor_ExecuteReplaceAll);
                dlg.CloseDlg += new RoutedEventHandler(this.FindDlgActor_CloseDlg);
                dlg.CheckDRMCommand += new Dialog.DRMEventHandler(this.Dlg_CheckDRMCommand);
            }
            return true;
        }

        /// <summary>
        /// Runs frame action 0x80a3 with an engine set built from the dialog's fields at the moment
        /// of the click; with no current frame it does nothing.
        /// </summary>
        private void FindDlgActor_ExecuteFind(object sender, RoutedEventArgs e)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }
            // The frame's IsFindAction flag is raised only around this single action and lowered
            // right after it.
            current.IsFindAction = true;
            // Converting on every click picks up whatever the user changed in the dialog since the
            // last run.
            HncParameterSet engineSet = base.ParameterSetConverter.ToEngineSet(base.Dlg.Set);
            Dialog dialog = sender as Dialog;
            if (dialog != null)
            {
                // The window handle is written to engine item 0x4018 as type 9; a sender that is
                // not a Dialog leaves that item unset.
                IntPtr zero = dialog.GetHandle();
                engineSet.SetUInt(0x4018, 9, (int) zero.ToInt64());
            }
            HncParameterSetModule.HncAction action = current.CreateAction(0x80a3);
            action.Execute(engineSet);
            // Each click creates, executes and disposes its own action object, so nothing is kept
            // between clicks.
            action.Dispose();
            current.IsFindAction = false;
        }

        /// <summary>
        /// Same steps as the find handler, but runs action 0x80ce.
        /// </summary>
        private void FindDlgActor_ExecuteFindAll(object sender, RoutedEventArgs e)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }
            current.IsFindAction = true;
            HncParameterSet engineSet = base.ParameterSetConverter.ToEngineSet(base.Dlg.Set);
            Dialog dialog = sender as Dialog;
            if (dialog != null)
            {
                IntPtr zero = dialog.GetHandle();
                engineSet.SetUInt(0x4018, 9, (int) zero.ToInt64());
            }
            HncParameterSetModule.HncAction action = current.CreateAction(0x80ce);
            action.Execute(engineSet);
            action.Dispose();
            current.IsFindAction = false;
        }

        /// <summary>
        /// Same steps as the find handler, but runs action 0x80a4.
        /// </summary>
        private void FindDlgActor_ExecuteReplace(object sender, RoutedEventArgs e)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }
            current.IsFindAction = true;
            HncParameterSet engineSet = base.ParameterSetConverter.ToEngineSet(base.Dlg.Set);
            Dialog dialog = sender as Dialog;
            if (dialog != null)
            {
                IntPtr zero = dialog.GetHandle();
                engineSet.SetUInt(0x4018, 9, (int) zero.ToInt64());
            }
            HncParameterSetModule.HncAction action = current.CreateAction(0x80a4);
            action.Execute(engineSet);
            action.Dispose();
            current.IsFindAction = false;
        }

        /// <summary>
        /// Same steps again with action 0x80a5; the four handlers differ only in the action id, so
        /// a change to the shared steps has to be made in all four.
        /// </summary>
        private void FindDlgActor_ExecuteReplaceAll(object sender, RoutedEventArgs e)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }
            current.IsFindAction = true;
            HncParameterSet engineSet = base.ParameterSetConverter.ToEngineSet(base.Dlg.Set);
            Dialog dialog = sender as Dialog;
            if (dialog != null)
            {
                IntPtr zero = dialog.GetHandle();
                engineSet.SetUInt(0x4018, 9, (int) zero.ToInt64());
            }
            HncParameterSetModule.HncAction action = current.CreateAction(0x80a5);
            action.Execute(engineSet);
            action.Dispose();
            current.IsFindAction = false;
        }

        /// <summary>
        /// When the dialog closes, the current frame's find-all data is cleared; with no current
        /// frame nothing happens.
        /// </summary>
        private void FindDlgActor_CloseDlg(object sender, RoutedEventArgs e)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return;
            }
            current.ClearFindAllData();
        }

        /// <summary>
        /// Sets Handled to the DRM manager's answer for the widget's id and the frame window's
        /// handle. With no current frame or a sender that is not a Widget, Handled is false.
        /// </summary>
        private void Dlg_CheckDRMCommand(object sender, DRMEventArgs e)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                e.Handled = false;
                return;
            }
            Widget widget = sender as Widget;
            if (widget == null)
            {
                e.Handled = false;
                return;
            }
            bool flag = HslAppModule.HslDRMManagerProxy.GetInstance().CheckActionExecute(widget.Id, current.FrameWindow.GetWindowHandle(true));
            e.Handled = flag;
        }
    }
}

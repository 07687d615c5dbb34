/*
 * Opens the clipboard item chosen in a select-editable list, then runs frame action 0x80c3 and
 * returns that action's result. Missing args, frame or selectable sender returns false.
 */
namespace Hsl.Actor
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hsl;
    using HncOfficeModule;

    internal class ClipboardListActor : HslSelectEditableActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (args == null)
            {
                return false;
            }
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return false;
            }
            ISelectEditable sender = args.Sender as ISelectEditable;
            if (sender == null)
            {
                return false;
            }
            // A SelectedIndex of -1 stops the run before OpenItem is called, so no item is opened
            // and no action runs.
            if (sender.SelectedIndex == -1)
            {
                return false;
            }
            int index = sender.SelectedIndex;
            // The item is opened before action 0x80c3 runs, the same pair of steps
            // ClipboardPasteAllActor repeats for each item.
            ClipboardManagerProxy.GetInstance().OpenItem(index);
            return current.ExecuteAction(0x80c3);
        }
    }
}

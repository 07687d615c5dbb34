/*
 * Walks the clipboard manager's items from the highest index down to 0, opening each one and
 * running frame action 0x80c3, and always returns true.
 */
namespace Hsl.Actor
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hsl;
    using HncOfficeModule;

    internal class ClipboardPasteAllActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            set = new HncParameterSet(SetId);
            HslFrame current = HslApp.Instance.Current;
            // The count is read once; with 3 items the loop opens 2, then 1, then 0, and with 0
            // items it runs nothing.
            for (int i = ClipboardManagerProxy.GetInstance().GetItemCount() - 1; i >= 0; i--)
            {
                ClipboardManagerProxy.GetInstance().OpenItem(i);
                current.ExecuteAction(0x80c3);
            }
            set.Dispose();
            return true;
        }
    }
}

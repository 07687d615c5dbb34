/*
 * Asks for confirmation with a localized warning and deletes all clipboard manager items only when
 * the answer equals 6. Any other answer deletes nothing, but execution still reports true. Updates
 * refresh with flag 0x800.
 */
namespace Hsl.Actor
{
    using global::HncParameterSetModule;
    using Hnc.Controls;
    using Hsl;
    using HncOfficeModule;
    using System;

    internal class ClipboardDeleteAllActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            if (HslApp.Framework.WarningMessageUsingKey("IDS_CLIPBOARD_DELETE_ALL_QUESTION", "IDS_Clipboard", 4, default(IntPtr?), 0, "") == 6)
            {
                ClipboardManagerProxy.GetInstance().DeleteAllItems();
            }
            return true;
        }

        protected override void OnUpdate()
        {
            HslApp.Framework.Update(0x800, false);
        }
    }
}

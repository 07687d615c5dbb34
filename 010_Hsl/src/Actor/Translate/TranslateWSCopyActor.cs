/*
 * Copies a selected translation result. The chosen list item is stored on update, and
 * OnGetParameterSet returns an item-copy parameter set, or null when no item is stored.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hsl.Dlg;
using HncParameterSetModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSCopyActor : HslSelectEditableActor
    {
        #region Protected Method
        protected override void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
        {
            if (selectEditable == null)
                return;

            if (itemIndex >= 0)
                DataItem = selectEditable.GetItemAt(itemIndex);
        }
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (DataItem == null)
                return null;

            var set = new HncParameterSet((int)HslPropertyGroupCode.HNC_SPMC_SI_ITEM_ACTION_COPY);
            // The item's Caption is stored as a string under the item-id property, unlike the
            // replace sets, which store numeric ids.
            set.SetString((int)HslPropertyGroupCode.HNC_SPPI_ITEMID, DataItem.Caption);
            return set;
        }   
        #endregion
    }
}

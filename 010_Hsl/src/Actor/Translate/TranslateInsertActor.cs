/*
 * Replaces document text with one selected translation result. OnUpdateDataItem stores the chosen
 * list item. OnGetParameterSet turns the TranslateData in that item's Tag into an item-replace
 * parameter set, after moving focus back to the main view. It returns null, so no set is produced,
 * when the item, frame, marker or data is missing, or when the cursor is editing text outside the
 * translated shape.
 */
using Hnc.Controls.Widgets;
using Hsl.Dlg;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Translate
{
    class TranslateInsertActor : HslSelectEditableActor
    {
        #region Protected Method
        protected override void OnUpdateDataItem(ISelectEditable selectEditable, int itemIndex)
        {
            if (selectEditable == null)
                return;

            // A negative index leaves the previously stored DataItem in place rather than clearing
            // it.
            if (itemIndex >= 0)            
                DataItem = selectEditable.GetItemAt(itemIndex);   
        }
        protected override HncParameterSet OnGetParameterSet(int groupIndex, int itemIndex)
        {
            if (DataItem == null || DataItem.Tag == null)
                return null;

            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return null;

            var marker = frame.GetMarker();
            if (marker == null)
                return null;

            // A Tag of any other type fails the cast and yields null.
            TranslateData data = DataItem.Tag as TranslateData;
            if (data == null)
                return null;

            // 커서가 텍스트에서 동작 중인 상태라면, 지정된 텍스트에 커서가 있는지 체크한다.
            if (marker.EditText() != -1)
            {
                if (!marker.IsContainedShape(data.itemID, false)) // 텍스트를 포함하고 있지 않다면, 커서가 옮겨진 상황.
                    return null;
            }

            var set = new HncParameterSet((int)HslPropertyGroupCode.HNC_SPMC_SI_ITEM_ACTION_REPLACE);
            if (set == null)
                return null;

            // The set carries the item id, shape name, translated text, paragraph index, start and
            // end values, and row and column values, each copied unchanged from the data.
            set.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_ITEMID, (int)HncParameterSetValueType.HNC_SPST_UINT32, data.itemID);
            set.SetString((int)HslPropertyGroupCode.HNC_SPPI_SHAPENAME, data.shapeName);
            set.SetString((int)HslPropertyGroupCode.HNC_SPPI_TRANSLATEDTEXT, data.translatedText);
            set.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_PARAINDEX, (int)HncParameterSetValueType.HNC_SPST_UINT32, data.paraIndex);
            set.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_START, (int)HncParameterSetValueType.HNC_SPST_UINT32, data.start);
            set.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_END, (int)HncParameterSetValueType.HNC_SPST_UINT32, data.end);
            set.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_ROW, (int)HncParameterSetValueType.HNC_SPST_UINT32, data.row);
            set.SetUInt((int)HslPropertyGroupCode.HNC_SPPI_COL, (int)HncParameterSetValueType.HNC_SPST_UINT32, data.col);

            // Focus returns to the main view before the set is handed back.
            frame.SetFocusMainView();

            return set;
        }   
        #endregion
    }
}

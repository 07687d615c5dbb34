/*
 * Picks which gradient preset to highlight in the light or dark gradation list for the slide
 * background. It reuses the shared gradation list drawing and replaces only the selection lookup,
 * which reads the background parameters instead of the shape brush.
 */
using System.Collections.Generic;
using Hsl.Updater.Shape;

namespace Hsl.Updater.Background
{
    class BackgroundFillGradientDirectionUpdater : FillGradationListUpdater
    {
        protected override int OnGetSelectedIndex(string id)
        {
            if (id == null)
            {
                return -1;
            }

            HslFrame hslFrame = HslApp.Instance.Current;
            if (hslFrame == null)
            {
                return -1;
            }

            HslAppModule.HslUIHelper helper = hslFrame.GetUIHelper();
            if (helper == null)
            {
                return -1;
            }

            // The helper returns the background's current preset as a pair: Key is the item index,
            // and Value is true when the preset belongs to the light group and false for the dark
            // group.
            KeyValuePair<int, bool> kv = helper.GetGradientBrushIndex(HslAppModule.ParameterType.ePT_BackgroundFunc);

            int value = kv.Value == true ? ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Light) : ((int)HslAppModule.GroupType.GROUPTYPE_Gradation_Dark);
            int key = kv.Key;
            int groupIndex = OnGetGroupIndex(id);
            // Only the list whose group matches gets the index. For example, Key 5 with Value
            // false selects item 5 in the IDC_Dark list and returns -1 for the IDC_Bright list.
            if (value == groupIndex)
            {
                return key;
            }

            return -1;
        }
    }
}

/*
 * Fills in a picture-insert parameter set from the clipboard image before the insert runs.
 * OnModify asks the current frame to load the clipboard bitmap into a temporary DIB set. It then
 * writes the bitmap's name into the caller's set as a one-element file name array. It writes the
 * bitmap's id into the caller's set as the source mode.
 */
using System.Text;
using System.Windows;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Util;
using Hsl.Define;
using HncParameterSetModule;

namespace Hsl.Actor.Shape
{
    /// <summary>
    /// 剪贴板图片
    /// </summary>
    class InsertPictureClipboardActor : HslActor
    {

        /// <summary>
        /// Returns 1 when the caller's set was filled and 0 when there is no frame or the clipboard
        /// fetch fails. The temporary set is disposed on both paths.
        /// </summary>
        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return 0;
            }

            HncParameterSet arrayItem = new HncParameterSet((int)SkDef.TALRETEC_SET_DIB);
            if (!frame.ExecuteSetAction((int)SkDef.TALRETEC_ACTION_CLIPBOARD_DIB_GET, arrayItem))
            {
                arrayItem.Dispose(); arrayItem = null;
                return 0;
            }

            string fileName = arrayItem.GetString((int)SkDef.HFC_PROPERTYID_DIB_NAME);
            int dibId = (int)arrayItem.GetUInt((int)SkDef.HFC_PROPERTYID_DIB_ID);

            HncParameterArray dipArray = new HncParameterArray(1);
            dipArray.SetString(0, fileName);

            set.SetItemArray(((int)SkDef.HSL_PROPERTY_INS_PICTURE_FILE_NAME), dipArray);
            set.SetUInt((int)SkDef.HSL_PROPERTY_INS_PICTURE_SOURCE_MODE, 6, dibId);
            
            arrayItem.Dispose(); arrayItem = null;
            dipArray.Dispose(); dipArray = null;
            
            return 1;
        }
    }
}

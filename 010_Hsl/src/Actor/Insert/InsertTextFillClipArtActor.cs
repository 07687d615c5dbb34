/*
 * Provides two text-fill actors: a clip-art dialog variant that adds nothing to its base, and an
 * actor that fills from a picture on the clipboard. The clipboard actor runs frame action 40969 to
 * get a path and a type, then writes both into the outgoing set.
 */
using Hnc.Office.Dlg;
using Hnc.Controls;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

namespace Hsl.Actor.Insert {
    /// <summary>
    /// 剪贴画填充
    /// </summary>
    internal class TextFillClipartDlgActor : InsertClipartDlgActor {
        public TextFillClipartDlgActor() {
        }
    }

    /// <summary>
    /// 来自剪贴板的图片填充
    /// </summary>
    internal class TextFillPictureClipboardActor : HslActor
    {
        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return 0;

            HncParameterSetModule.HncParameterSet inParam = new HncParameterSetModule.HncParameterSet(16389);
            bool retVal = frame.ExecuteSetAction(40969, inParam);
            // If there is no frame or the frame action fails, the method returns 0 and leaves the
            // set unchanged.
            if (!retVal)
                return 0;

            string path = inParam.GetString(28673);
            int type = (int)inParam.GetUInt(28674);

            HncParameterSetModule.HncParameterArray outArray = new HncParameterSetModule.HncParameterArray(1);
            outArray.SetString(0, path);

            set.SetItemArray(28672, outArray);              // SD_TextFillParam_ItemPicture
            set.SetUInt(28675, 6, type);                    // SD_TextFillParam_BOOL_IsFit

            return 1;
		}
    }
}

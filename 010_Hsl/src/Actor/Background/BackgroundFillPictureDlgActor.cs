/*
 * Lets the user pick an image file and writes it into the caller's parameter set as a picture
 * background. OnModify fills the set in place. It returns 1 after writing and 0 when there is no
 * frame or no file name.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncParameterSetModule;
using Hsl.Define;
using System;

namespace Hsl.Actor.Background
{
    class BackgroundFillPictureDlgActor : HslActor
    {
        protected override int OnModify(ref HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return 0;
            }

            HslFileDialogManager.HslFileDialogInfo fileInfo = null;
            // Opens the image file dialog with an empty initial path, and fileInfo receives the
            // selection.
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.Image, "", out fileInfo, false, false, IntPtr.Zero, null, null, null))
            {
                if (fileInfo == null)
                {
                    return 0;
                }
            }

            if (fileInfo.FileNames == null || fileInfo.FileNames.Length == 0)
            {
                return 0;
            }

            // Only FileName is stored, even when FileNames holds several entries. The path goes at
            // key 40963, the value 1 at key 40961, and 1 or 0 from IsIncludeDocument at key 40965.
            HncParameterSet paramSetImage = new HncParameterSet(32787);
            paramSetImage.SetString(40963, fileInfo.FileName);
            paramSetImage.SetUInt(40961, (int)BaseType.BASE_TYPE_ENUM, 1);
            paramSetImage.SetUInt(40965, (int)(BaseType.BASE_TYPE_ENUM), (int)(fileInfo.IsIncludeDocument ? 1 : 0));
            
            // The image set is nested at key 40966 of a 32788 set. That set sits at key 40962 of a
            // 32804 set, which lands at key 28672 of the caller's set.
            HncParameterSet paramSetPicturesBack = new HncParameterSet(32788);
            paramSetPicturesBack.SetItemSet(40966, paramSetImage);

            HncParameterSet paramSetPictersBackType = new HncParameterSet(32804);
            paramSetPictersBackType.SetItemSet(40962, paramSetPicturesBack);
            
            set.SetItemSet(28672, paramSetPictersBackType);
            return 1;
        }
    }
}

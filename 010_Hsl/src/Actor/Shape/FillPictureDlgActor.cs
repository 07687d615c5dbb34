/*
 * Before execution, shows an image dialog while a frame is current. If files were chosen, it
 * stores the picked file name as a one-element array in item 0x7000 and the IsIncludeDocument flag
 * as 1 or 0 in item 0x7003. It returns 1 to go ahead and 0 otherwise.
 */
namespace Hsl.Actor.Shape
{
    using HncParameterSetModule;
    using HslAppModule;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;
    using System;

    internal class FillPictureDlgActor : HslActor
    {
        protected override int OnModify(ref HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
            {
                return 0;
            }

            HslFileDialogManager.HslFileDialogInfo info = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.Image, string.Empty, out info, false, false, IntPtr.Zero, null, null, null))
            {
                if (info == null)
                {
                    return 0;
                }
            }

            // A cancelled dialog or an empty selection stops here with 0.
            if (info == null || info.FileNames == null || info.FileNames.Length == 0)
            {
                return 0;
            }

            HncParameterArray array = new HncParameterArray(1);
            array.SetString(0, info.FileName);
            set.SetItemArray(0x7000, array);
            set.SetUInt(0x7003, 6, info.IsIncludeDocument ? 1 : 0);
            // The local array is disposed once it has been placed into the set.
            array.Dispose();
            array = null;

            return 1;
        }
    }
}

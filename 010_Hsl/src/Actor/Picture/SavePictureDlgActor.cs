/*
 * Before the action runs, shows a save-image dialog prefilled with the set's string item 0x4000
 * plus a two-digit counter, and stores the chosen path back in that item. It returns 1 to go ahead
 * and 0 on cancel or when no file is returned.
 */
namespace Hsl.Actor.Picture
{
    using HncParameterSetModule;
    using HslAppModule;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;
    using System;

    internal class SavePictureDlgActor : HslActor
    {
        /// <summary>
        /// Counts saves across all instances, starting at 1, and is separate from the ink actor's
        /// counter; it grows only after a successful save.
        /// </summary>
        private static int imageIndex = 1;

        protected override int OnModify(ref HncParameterSet set)
        {
            string fileName = set.GetString(0x4000);
            // A base name "pic" with counter 12 becomes "pic12".
            fileName = string.Format("{0}{1}", fileName, imageIndex.ToString("D2"));

            HslFileDialogManager.HslFileDialogInfo info = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveImage, fileName, out info, true, false, IntPtr.Zero, null, null, null))
            {
                if (info == null)
                {
                    return 0;
                }

                if (info.FileName == null)
                {
                    return 0;
                }

                set.SetString(0x4000, info.FileName);

                imageIndex++;
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}

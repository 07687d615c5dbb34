/*
 * Before the action runs, shows a save-image dialog prefilled with the set's string item 0x4000
 * plus a two-digit counter, and writes the chosen path back into that item. It returns 1 to go
 * ahead and 0 when the dialog is cancelled or returns no file.
 */
namespace Hsl.Actor.Picture
{
    using HncParameterSetModule;
    using HslAppModule;
    using Hnc.Office.Dlg;
    using Hnc.Office.Util;
    using System;

    internal class InkSavePictureDlgActor : HslActor
    {
        /// <summary>
        /// Shared by all instances and starting at 1, it advances only after a successful save, so
        /// a cancelled dialog reuses the same suffix.
        /// </summary>
        private static int inkImageIndex = 1;

        protected override int OnModify(ref HncParameterSet set)
        {
            string fileName = set.GetString(0x4000);
            // For example, "ink" with counter 3 becomes "ink03"; "D2" pads to at least two digits.
            fileName = string.Format("{0}{1}", fileName, inkImageIndex.ToString("D2"));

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

                inkImageIndex++;
                return 1;
            }
            else
            {
                return 0;
            }
        }
    }
}

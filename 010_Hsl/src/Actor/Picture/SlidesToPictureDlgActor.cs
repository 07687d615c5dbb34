/*
 * Lets the user pick the file name for saving slides as a picture. The suggested name is the
 * engine's path with a two-digit running number appended.
 */
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hsl.Define;
using Hsl.Actor;
using HslAppModule;
using System;
using System.Text;
namespace Hsl.Actor.Picture
{
    // 슬라이드를 그림로 저장
    internal class SlidesToPictureDlgActor : HslActor
    {
        /// <summary>
        /// Shared by all instances and only incremented after a confirmed save, so successive
        /// suggestions end in 01, 02, 03 and so on.
        /// </summary>
        static int imageIndex = 1;
        protected override int OnModify(ref HncParameterSetModule.HncParameterSet set)
        {
            string szFileName = set.GetString((int)ParameterId.FILE_PATH);
            
            // With a base name and a counter of 1 this gives base01. D2 pads to at least two
            // digits, so 100 stays 100.
            string szFileNameWithoutExt = string.Format("{0}{1}", szFileName, imageIndex.ToString("D2"));
            HslFileDialogManager.HslFileDialogInfo fileDlgInfo = null;

            if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveSlideToImage,
            szFileNameWithoutExt, out fileDlgInfo, true))
            {
                // A dialog that returns true but gives no info or no file name counts as a cancel,
                // and the set and counter stay unchanged.
                if (fileDlgInfo == null) return (int)ResultId.CANCEL;
                if (fileDlgInfo.FileName == null) return (int)ResultId.CANCEL;

                set.SetString((int)ParameterId.FILE_PATH, fileDlgInfo.FileName);
                imageIndex++;
                return (int)ResultId.OK;
            }
            return (int)ResultId.CANCEL;
            
        }
    }
}

/*
 * Asks the user for one or more images and passes every chosen path to the engine in selection
 * order. It also passes whether the pictures are stored in the document.
 */
using System;

using Hnc.Office.Dlg;
using HncParameterSetModule;
using Hnc.Controls;

using Hsl.Define;
using Hsl;
using Hsl.Controls;
using HslAppModule;


namespace Hsl.Actor.Master {

	/// <summary>
	/// 插入/替换图片对话框
	/// </summary>
	internal class InsertPicturePlaceholderActor : HslDlgActor {
        #region Override Method

		protected override int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet) {

			// Without a current frame, nothing happens and 0 is returned.
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return 0;

			HslFileDialogManager.HslFileDialogInfo fileInfo = null;
			if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.Image, "", out fileInfo) == true && fileInfo == null)
				return 0;
			// If the file list is empty or missing, the method returns 0 before writing any
			// output.
			if ((fileInfo.FileNames == null) || (fileInfo.FileNames.Length == 0))
				return 0;

            HncParameterSetModule.HncParameterArray outArray = new HncParameterSetModule.HncParameterArray(fileInfo.FileNames.Length);
			int index = 0;
			foreach (string path in fileInfo.FileNames) {
				outArray.SetString(index++, path);
			}

			engineSet.SetItemArray(28672, outArray);	// 图片文件的路径
			// IsIncludeDocument true becomes 1, false becomes 0.
			engineSet.SetUInt(28675, 6, fileInfo.IsIncludeDocument ? 1 : 0); // 是否保存到文档

			return 1;
		}
		#endregion Override Method

	}
}

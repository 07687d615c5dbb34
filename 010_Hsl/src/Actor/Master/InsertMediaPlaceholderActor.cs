/*
 * Asks the user for a media file, classifies it as video, audio or Flash by its path, and writes
 * the path and play options into the engine set. Cancelling or an unknown file type returns 0;
 * success returns 1.
 */
using HslAppModule;
using Hnc.Office.Dlg;
using HncParameterSetModule;

using Hsl.Define;
using Hsl;
using Hsl.Controls;
using Hsl.Util;


namespace Hsl.Actor.Master {

	/// <summary>
	/// 插入多媒体对话框
	/// </summary>
	internal class InsertMediaPlaceholderActor : HslDlgActor {

		#region Override Method

		protected override int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet) {

			HslFileDialogManager.HslFileDialogInfo info = null;
			if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.Multimedia, "", out info) == true) {
				if (null == info) {
					return 0;
				}
			} else {
				return 0;
			}
			/// 设置路径参数
            HncParameterSetModule.HncParameterArray param = new HncParameterSetModule.HncParameterArray(info.FileNames.Length);
			// Only the first selected file, FileName, goes into the path array.
			string path = info.FileName;
			param.SetString(0, path);

			// Flash files always get value 1 for 28673; other types take it from the dialog's
			// IsIncludeDocument choice.
			bool flashVolum = false;
			if (Hsl.Util.HslPathUtil.IsMovieFileType(path)) {
				engineSet.SetUInt(28675, 6, 1);			// 视频
			} else if (Hsl.Util.HslPathUtil.IsSoundFileType(path)) {
				engineSet.SetUInt(28675, 6, 0);			// 音频
			} else if (Hsl.Util.HslPathUtil.IsFlashFileType(path)) {
				engineSet.SetUInt(28675, 6, 2);			// Flash
				flashVolum = true;
			} else {
				// Unrecognised files show a read-error message by key and abort with 0.
				HslApp.Framework.ErrorMessageUsingKey("IDS_FILE_READERROR");
				return 0;
			}

			HncParameterSetModule.HncParameterSet setItemSets = new HncParameterSetModule.HncParameterSet(12292);
			setItemSets.SetItemArray(28672, param);

            // The path array is wrapped in a set with id 12292, which is then nested under 28672.
            engineSet.SetItemSet(28672, setItemSets);			// 插入媒体的参数
			/// 设置是否是嵌入到文档的参数
			engineSet.SetUInt(28674, 6, 1);	// 嵌入
			if (flashVolum == true) {
				/// 是否循环播放
				engineSet.SetUInt(28673, 6, 1);		// 循环播放
			} else {
				/// 播放方式
				engineSet.SetUInt(28673, 6, info.IsIncludeDocument ? 1 : 0);
			}
			setItemSets.Dispose();
			return 1;
		}
		#endregion Override Method
	}
}

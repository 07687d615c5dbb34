/*
 * Offers a save dialog for the media file, suggests a numbered name, and writes the chosen path
 * back into slot 16384.
 */
using System.IO;
using Hnc.Office.Dlg;
using Hsl.Controls;

namespace Hsl.Actor.Media {
	/// <summary>
	/// 媒体另存为动作
	/// </summary> 
	internal class SaveAsMediaDlgActor : HslActor {

		/// <summary>
		/// Shared by all instances. It advances only after a successful save, so suggested names
		/// run 01, 02 and so on.
		/// </summary>
		static int mediaIndex = 1;

		#region Override Method

		protected override int OnModify(ref HncParameterSetModule.HncParameterSet set) {
			string path = set.GetString(16384);

			string strPath = Path.GetFileNameWithoutExtension(path);
			string strExtension = Path.GetExtension(path);

			// For example, clip.mp4 with index 1 becomes clip01.mp4; the directory part is
			// dropped.
			path = string.Format("{0}{1}{2}", strPath, mediaIndex.ToString("D2"), strExtension);

			HslFileDialogManager.HslFileDialogInfo info = null;
			if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveMedia, path, out info, true)) {
				if (null == info) {
					return 0;
				}

				if (null == info.FileName) {
					return 0;
				}

				string path2 = info.FileName;
				string extension = Path.GetExtension(path2);
				// The comparison is exact, so .MP4 compared with .mp4 appends the original
				// extension again.
				if (extension != strExtension) {
					// 添加文件扩展名
					path2 = string.Format("{0}{1}", path2, strExtension);
				}

				set.SetString(16384, path2);

				mediaIndex++;

				return 1;
			}

			return 0;
		}
		#endregion Override Method

	}
}

/*
 * Handles files dropped onto a frame. If every file is an image, all of them are inserted in one
 * image action. Otherwise each file is tried in turn as a movie, sound, Flash or image insert, but
 * only when the frame allows object insertion. Any file that is not inserted is queued to the
 * frame window's dispatcher to be opened as a document. Both insert helpers create a frame action,
 * nest the file paths inside parameter sets, execute the action, and then dispose the action and
 * the outer set.
 */
using System;
using System.Windows.Threading;

using Hnc.Controls;

using HncParameterSetModule;
using Hsl.Actor;
using Hsl.Define;
using Hsl.Util;

using HslApp = Hsl.HslApp;

namespace Hsl
{
	/// <summary>
	/// 文件拖拽
	/// </summary>
	public static class HslDropFile
	{
		/// <summary>
		/// Type code passed with every unsigned value this class writes into a parameter set.
		/// </summary>
		private const uint EnumDataType = 6;

		#region public

		public static bool DropFiles(HslFrame frame, string[] files)
		{
			// An empty array also passes this check, since no file fails it, so an empty drop
			// takes the image path.
			if (IsAllImageFiles(files))
			{
				// Only this path can return false; a mixed drop always returns true.
				return frame.IsAvailableInsertObject() && InsertImageObject(frame, files);
			}

			foreach (var filePath in files)
			{
				// Stays false unless one of the insert branches below succeeds for this file.
				bool ret = false;

				// 插入文档中的媒体
				if (frame.IsAvailableInsertObject())
				{
					if (HslPathUtil.IsMovieFileType(filePath))
					{
						// The media checks run in order and the first match wins; the integer is
						// the action identifier handed to frame.CreateAction.
						ret = InsertMultimediaObject(frame, filePath, 33376);
					}
					else if (HslPathUtil.IsSoundFileType(filePath))
					{
						ret = InsertMultimediaObject(frame, filePath, 33377);
					}
					else if (HslPathUtil.IsFlashFileType(filePath))
					{
						ret = InsertMultimediaObject(frame, filePath, 33381);
					}
					else if (HslPathUtil.IsImageFileType(filePath))    //插入图片
					{
						// A lone image inside a mixed drop is wrapped in a one-element array and
						// inserted on its own.
						string[] tempImageFile = new string[1];
						tempImageFile[0] = filePath;
						ret = InsertImageObject(frame, tempImageFile);
					}
				}


				// 打开文稿
				if (!ret)
				{
					// Opening runs later at background priority, so DropFiles returns before the
					// document opens and its result does not wait on it.
					frame.FrameWindow.Dispatcher.BeginInvoke(new Action(() =>
					{
						ret = ExecuteActionDocumentFile(filePath);
					}), DispatcherPriority.Background, null);
				}
			}
			return true;
		}

		#endregion

		#region private

		/// <summary>
		/// A null array returns false.
		/// </summary>
		private static bool IsAllImageFiles(string[] files)
		{
			if (files == null)
			{
				return false;
			}

			foreach (var file in files)
			{
				if (!HslPathUtil.IsImageFileType(file))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 打开文稿文件
		/// </summary>
		/// <param name="filePath">文稿路径</param>
		private static bool ExecuteActionDocumentFile(string filePath)
		{
            var ret = HslFileManager.Instance.OpenDocument(filePath, true, false, false, false);
			// The current frame's launcher is closed only after a successful open and only if it
			// exists.
			if (ret && HslApp.FrameManager.CurrentFrame.Launcher != null)
			{
				HslApp.FrameManager.CurrentFrame.Launcher.Close();
			}
			return ret;
		}

		private static bool InsertImageObject(HslFrame frame, string[] files)
		{
			if (frame == null)
			{
				return false;
			}

			// 根据图片的个数，插入单张或者多张
			HncAction dlgAction = frame.CreateAction(45547);
			if (dlgAction == null)
			{
				return false;
			}

			HncParameterSet viewport = new HncParameterSet(12324);
			HncParameterSet objAdd1 = new HncParameterSet(12292);
			int filesCount = files.Length;
			// One string slot per path, filled in the order the files were dropped.
			HncParameterArray objAddPtr = new HncParameterArray(filesCount);
			int j = 0;
			foreach (var path in files)
			{
				objAddPtr.SetString(j++, path);
			}

			// 多张图片插入选项
			if (frame.LayoutManager.GetActiveLayoutType() == 1 && frame.GetWorkPageSlideType() == HslDef.HslSlideType.HslSlidePage && filesCount > 1)
			{
				// Built only for layout type 1 on a slide page with more than one file; the
				// options dialog may edit it through Modify.
				HncParameterSet option = new HncParameterSet(12331);
				option.SetUInt(28672, EnumDataType, 0);
				option.SetUInt(28673, EnumDataType, 0);
				HslCommand command = HslApp.CommandManager.GetCommand("InsertMultiPictureOptionDlg") as HslCommand;
				if (command == null)
				{
					return false;
				}

				IActor actor = HslApp.ActorManager.Create(command, null);
				if (actor == null)
				{
					option.Dispose();
					return false;
				}

				IHslActor hslActor = actor as IHslActor;
				if (hslActor == null)
				{
					return false;
				}

				if (!hslActor.Init(command))
				{
					return false;
				}

				// A result of 0 from Modify cancels the whole insert, so no image is added.
				if (hslActor.Modify(ref option) == 0)
				{
					option.Dispose();
					return false;
				}

				viewport.SetItemSet(28680, option);
			}

			// The path array is nested in the object set, which is in turn nested in the viewport
			// set that is passed to Execute.
			objAdd1.SetItemArray(28672, objAddPtr);
			objAdd1.SetUInt(28673, EnumDataType, 0);	// 对象添加方式
			objAdd1.SetUInt(28675, EnumDataType, 1);
			viewport.SetItemSet(28672, objAdd1);
			viewport.SetUInt(28677, EnumDataType, 1);
			bool ret = dlgAction.Execute(viewport);
			dlgAction.Dispose();
			viewport.Dispose();
			return ret;
		}

		private static bool InsertMultimediaObject(HslFrame frame, string filePath, int actionID)
		{
			if (frame == null)
			{
				return false;
			}

			HncAction dlgAction = frame.CreateAction(actionID);
			if (dlgAction == null)
			{
				return false;
			}

			// Same nesting as the image insert but with a single path slot; the object count and
			// play count are both set to 1.
			HncParameterSet viewport = new HncParameterSet(12298);
			HncParameterSet objAdd1 = new HncParameterSet(12292);
			HncParameterArray objAddPtr = new HncParameterArray(1);
			objAddPtr.SetString(0, filePath);
			objAdd1.SetItemArray(28672, objAddPtr);
			viewport.SetItemSet(28672, objAdd1);
			viewport.SetUInt(28673, EnumDataType, 0);	// 对象添加方式
			viewport.SetUInt(28674, EnumDataType, 1);	// 对象添加个数
			viewport.SetUInt(28684, EnumDataType, 1);	// 播放次数
			bool ret = dlgAction.Execute(viewport);
			dlgAction.Dispose();
			viewport.Dispose();
			return ret;
		}

		#endregion
	}
}

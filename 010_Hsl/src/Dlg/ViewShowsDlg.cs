/*
 * Edits a list of presentation files. The list starts from the path array in Set; files can be
 * added through the open-shows file dialog, deleted, and moved up or down. OK writes the list back
 * to Set as an array of per-file sets. Each button handler ends in EnableButtons, which recomputes
 * which buttons apply to the current selection. Items loaded from Set hold their path in Caption
 * and a null Tag, while items added here hold the file name in Caption and the full path in Tag;
 * OnOK relies on this difference.
 */
#region

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncParameterSetModule;

#endregion

namespace Hsl.Dlg
{
	//放映设置
	sealed class ViewShowsDlg : ParameterSetDlg
	{
		public ViewShowsDlg(Engine engine)
			: base(engine, "hshow_view_shows_dlg.xml")
		{
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			InitCtrl();
			SetupBinder();
			InitCommanding();
			EnableButtons();
			SetFocusCtrl();
		}

		#region override
		/// <summary>
		/// The DRM check on the OK button runs first. If it fails, the method returns, Set is left
		/// untouched and the dialog stays open.
		/// </summary>
		protected override void OnOK()
		{
			DialogButton ctrlOK = Find("IDC_Ok", true) as DialogButton;
			if (ctrlOK == null)
			{
				return;
			}
			if (!base.OnCheckDRMCommand(ctrlOK))
			{
				return;
			}

			List list = Find("IDC_PresentationFileList", true) as List;
			if (list != null)
			{
				// The old array is replaced by one built from the list as it now stands, with one
				// per-file set for each list position. Tagged items store their full path and an
				// extra-file flag of 1; untagged items store their caption path and a flag of 0. A
				// null entry leaves its array slot unset.
				Set.RemoveItem((int)ItemId.IDC_PresentationFileListPathData);
				HncParameterArray pptItemArray = new HncParameterArray(list.ItemsCount);
				for (int i = 0; i < list.ItemsCount; ++i)
				{
					Data data = list.ItemsSource.GetAt(i);
					if (data == null) continue;

					HncParameterSet pptItemSet = new HncParameterSet((int)ItemId.IDC_PresentationFileItem);
					if (data.Tag != null)
					{
						pptItemSet.SetString((int)ItemId.IDC_PresentationFileItemPath, (string)data.Tag);
						pptItemSet.SetUInt((int)ItemId.IDC_PresentationFileItemIsExtraFile, 6, 1);
					}
					else
					{
						pptItemSet.SetString((int)ItemId.IDC_PresentationFileItemPath, data.Caption);
						pptItemSet.SetUInt((int)ItemId.IDC_PresentationFileItemIsExtraFile, 6, 0);
					}
					pptItemArray.SetItemSet(i, pptItemSet);
				}
				Set.SetItemArray((int)ItemId.IDC_PresentationFileListPathData, pptItemArray);
			}

			base.OnOK();
		}
		#endregion

		#region handler
		private void FileList_Commanding(object sender, EventArgs e)
		{
			EnableButtons();
		}
		private void AddBtn_Commanding(object sender, EventArgs e)
		{
			OnCommandAdd();
			EnableButtons();
		}
		private void DeleteBtn_Commanding(object sender, EventArgs e)
		{
			OnCommandDelete();
			EnableButtons();
		}


		/// <summary>
		/// Up and Down share this handler and are told apart by the button Id; any other id only
		/// refreshes the buttons.
		/// </summary>
		private void MoveBtn_Commanding(object sender, EventArgs e)
		{
			Button moveBtn = sender as Button;
			if (moveBtn == null) return;

			switch (moveBtn.Id)
			{
				case "IDC_Up":
					OnCommandMoveUp();
					break;
				case "IDC_Down":
					OnCommandMoveDown();
					break;
			}

			EnableButtons();
		}
		#endregion

		#region private
		private void InitCtrl()
		{
			InitPresentationFileList();
		}

		private void SetupBinder()
		{
			ICheckable iCheckable = Find("IDC_DocumentMergeShow", true) as ICheckable;
			if (iCheckable != null)
			{
				Binder.BindCheck(iCheckable, Set, (int)ItemId.IDC_DocumentMergeShow, false);
			}
		}

		private void InitCommanding()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list != null)
			{
				list.Commanding += new EventHandler(FileList_Commanding);
			}

			Button addBtn = Find("IDC_Add", true) as Button;
			if (addBtn != null)
			{
				addBtn.Commanding += new EventHandler(AddBtn_Commanding);
			}
			Button deleteBtn = Find("IDC_Delete", true) as Button;
			if (deleteBtn != null)
			{
				deleteBtn.Commanding += new EventHandler(DeleteBtn_Commanding);
			}
			Button upBtn = Find("IDC_Up", true) as Button;
			if (upBtn != null)
			{
				upBtn.Commanding += new EventHandler(MoveBtn_Commanding);
			}
			Button downBtn = Find("IDC_Down", true) as Button;
			if (downBtn != null)
			{
				downBtn.Commanding += new EventHandler(MoveBtn_Commanding);
			}
		}

		/// <summary>
		/// With no selection, Delete, Up and Down are all off. The first item cannot move up, and
		/// cannot move down when it is the only item. The last item cannot move down. A multiple
		/// selection disables both moves. OK is on only while the list has items. For example, with
		/// three items and index 2 selected, Delete and Up are on and Down is off.
		/// </summary>
		private void EnableButtons()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			Button deleteBtn = Find("IDC_Delete", true) as Button;
			Button upBtn = Find("IDC_Up", true) as Button;
			Button downBtn = Find("IDC_Down", true) as Button;
			DialogButton okBtn = Find("IDC_Ok", true) as DialogButton;
			bool deleteEnable = true;
			bool upEnable = true;
			bool downEnable = true;

			if (list.SelectedIndex == -1)
			{
				deleteEnable = false;
				upEnable = false;
				downEnable = false;
			}
			else if (list.SelectedIndex == 0)
			{
				upEnable = false;
				if (list.ItemsCount <= 1)
				{
					downEnable = false;
				}
			}
			else if (list.SelectedIndex == list.ItemsCount - 1)
			{
				downEnable = false;
			}
			if (list.SelectedIndexes.Count > 1)
			{
				upEnable = false;
				downEnable = false;
			}

			if (deleteBtn != null)
			{
				deleteBtn.IsEnabled = deleteEnable;
			}
			if (upBtn != null)
			{
				upBtn.IsEnabled = upEnable;
			}
			if (downBtn != null)
			{
				downBtn.IsEnabled = downEnable;
			}
			if (okBtn != null)
			{
				if (list.ItemsCount == 0)
				{
					okBtn.IsEnabled = false;
				}
				else
				{
					okBtn.IsEnabled = true;
				}
			}
		}

		private void SetFocusCtrl()
		{
			List list = Find("IDC_PresentationFileList", true)as List;
			if (list == null) return;
			list.Focus();
		}

		/// <summary>
		/// Each chosen file is appended with its file name as Caption and its full path as Tag, and
		/// the added positions become the selection. If the dialog is cancelled, the selection is
		/// replaced by an empty one. If the dialog succeeds with no info, the selection is left as
		/// it was.
		/// </summary>
		private void OnCommandAdd()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			List<int> tempList = new List<int>();

            HslFileDialogManager.HslFileDialogInfo openFileInfo = null;
            if (HslFileDialogManager.Instance.OnPopupDialog(
				HslFileDialogManager.Type.OpenShows, "", out openFileInfo, true, false, 
                GetHandle(), null, null, null))
			{
				if (openFileInfo == null)
				{
					return;
				}
				foreach (string fileName in openFileInfo.FileNames)
				{
					Data data = new Data(null, null, null);
					data.Caption = System.IO.Path.GetFileName(fileName);
					data.Tag = fileName;
					list.AddItem(data);
					tempList.Add(list.ItemsCount - 1);
				}
			}

			list.SelectedIndexes = tempList;
		}

		private void OnCommandDelete()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			IList<int> indexList = list.SelectedIndexes;
			if (indexList.Count == 0) return;
			int selIndex = indexList[0];
			// Removal runs from the last selected index back to the first, so earlier indices stay
			// valid while SelectedIndexes is ascending. Afterwards the first removed position is
			// selected, clamped to the last item: deleting index 2 of three selects index 1, and
			// emptying the list sets -1.
			for (int n = indexList.Count - 1; n >= 0; --n)
			{
				int index = indexList[n];
				list.RemoveItemAt(index);
			}

			SelectListIndex(selIndex);
		}

		/// <summary>
		/// Gathers the selected items into one block and reinserts it just before the item that
		/// preceded the first selected one. The list is then rebuilt from new Data objects that
		/// carry only Caption and Tag. For example, in A,B,C with C selected, C is removed,
		/// position 2 becomes 1, and the result is A,C,B with index 1 selected. Items are taken
		/// from the end, and inserting each at the same spot restores their order.
		/// </summary>
		private void OnCommandMoveUp()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			if (list.SelectedIndex <= 0) return;

			int moveDownPos = list.ItemsCount;
			IList<Data> tempList = new List<Data>();
			IList<int> indexList = list.SelectedIndexes;
			for (int n = indexList.Count - 1; n >= 0; --n)
			{
				int index = indexList[n];
				Data tempData = list.GetItemAt(index);

				Data copyData = new Data(tempData.Caption, null, null);
				copyData.Tag = tempData.Tag;
				tempList.Add(copyData);

				list.RemoveItemAt(index);

				if (moveDownPos > index)
				{
					moveDownPos = index;
				}
			}
			moveDownPos = moveDownPos - 1;
			if (moveDownPos < 0)
			{
				moveDownPos = 0;
			}

			List<Data> dataList = new List<Data>();
			for (int n = 0; n < list.ItemsCount; ++n)
			{
				Data tempData = list.GetItemAt(n);
				Data copyData = new Data(tempData.Caption, null, null);
				copyData.Tag = tempData.Tag;
				dataList.Add(copyData);
			}

			int selIndex = moveDownPos;
			List<int> tempIndexList = new List<int>();
			foreach (Data data in tempList)
			{
				dataList.Insert(moveDownPos, data);
				tempIndexList.Add(selIndex);
				++selIndex;
			}

			UpdatePresentationFileList(dataList);

			list.SelectedIndexes = tempIndexList;
		}

		private void OnCommandMoveDown()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			if (list.SelectedIndex < 0) return;

			int moveUpPos = -1;
			IList<Data> tempList = new List<Data>();
			IList<int> indexList = list.SelectedIndexes;
			for (int n = indexList.Count - 1; n >= 0; --n)
			{
				int index = indexList[n];
				Data tempData = list.GetItemAt(index);

				Data copyData = new Data(tempData.Caption, null, null);
				copyData.Tag = tempData.Tag;
				tempList.Add(copyData);

				list.RemoveItemAt(index);

				if (moveUpPos < index)
				{
					moveUpPos = index;
				}
			}
			// The block goes after the item that followed the last selected one. For example, in
			// A,B,C with A selected, the highest index 0 gives 0 - 0 + 1 = 1, resulting in B,A,C.
			// With B and D of A..E selected, 3 - 1 + 1 = 3 gives A,C,E,B,D. A position past the
			// end is clamped, so the block is appended.
			moveUpPos = moveUpPos - (indexList.Count - 1);
			moveUpPos = moveUpPos + 1;
			if (moveUpPos >= list.ItemsCount)
			{
				moveUpPos = list.ItemsCount;
			}

			List<Data> dataList = new List<Data>();
			for (int n = 0; n < list.ItemsCount; ++n)
			{
				Data tempData = list.GetItemAt(n);
				Data copyData = new Data(tempData.Caption, null, null);
				copyData.Tag = tempData.Tag;
				dataList.Add(copyData);
			}

			int selIndex = moveUpPos;
			List<int> tempIndexList = new List<int>();
			foreach (Data data in tempList)
			{
				dataList.Insert(moveUpPos, data);
				tempIndexList.Add(selIndex);
				++selIndex;
			}

			UpdatePresentationFileList(dataList);

			list.SelectedIndexes = tempIndexList;
		}

		/// <summary>
		/// Loaded items use the stored path as Caption and a null Tag, which OnOK treats as a file
		/// already in Set. The first item is selected when any exist.
		/// </summary>
		private void InitPresentationFileList()
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;
			list.RemoveAll();

			if (!Set.ItemExist((int)ItemId.IDC_PresentationFileListPathData))
			{
				return;
			}

			HncParameterArray fileList = Set.GetItemArray((int)ItemId.IDC_PresentationFileListPathData);
			for (int i = fileList.GetCount(), n = 0; n < i; ++n)
			{
				HncParameterSet fileSet = fileList.GetItemSet(n);
				if (fileSet == null) continue;

				Data data = new Data(null, null, null);
				data.Caption = fileSet.GetString((int)ItemId.IDC_PresentationFileItemPath);
				data.Tag = null;
				list.AddItem(data);
			}

			if (list.ItemsCount > 0)
			{
				list.SelectedIndex = 0;
			}
		}

		private void UpdatePresentationFileList(List<Data> dataList)
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			list.RemoveAll();
			foreach (Data data in dataList)
			{
				list.AddItem(data);
			}
		}

		private void SelectListIndex(int index)
		{
			List list = Find("IDC_PresentationFileList", true) as List;
			if (list == null) return;

			if (index < list.ItemsCount)
			{
				list.SelectedIndex = index;
			}
			else
			{
				list.SelectedIndex = list.ItemsCount - 1;
			}
		}
		#endregion

		public enum SetId
		{
			Main = 0,
		}

		/// <summary>
		/// Items 0 to 5 match dialog controls. Item 6 holds the file array, 7 is the id of each
		/// per-file set, and 8 and 9 are the path and extra-file flag inside that set.
		/// </summary>
		public enum ItemId
		{
			None = -1,

			IDC_PresentationFileList = 0,
			IDC_Add = 1,
			IDC_Delete = 2,
			IDC_Up = 3,
			IDC_Down = 4,
			IDC_DocumentMergeShow = 5,
			IDC_PresentationFileListPathData = 6,
			IDC_PresentationFileItem = 7,
			IDC_PresentationFileItemPath = 8,
			IDC_PresentationFileItemIsExtraFile = 9,

		}
	}
}

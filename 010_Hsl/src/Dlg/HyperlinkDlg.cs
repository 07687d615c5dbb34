/*
 * Runs a hyperlink dialog whose tab control has four pages, for a file, a place in the current
 * presentation, a web address and an email address. On open, it fills these pages from the
 * recent-item lists kept in application properties and from the current frame's slides and custom
 * shows. It then selects the page and item that match the link already held in Set. Handlers wired
 * in InitCommanding keep the OK button, the remove button, the return-page check and the slide
 * preview in step with what the user picks. OnOK turns the chosen page into a numeric link type
 * and its target fields, writes them into Set, and only then hands over to the base class. The
 * preview control calls back through GetPageRatio and GetPageImage to draw thumbnails of the
 * current frame.
 */
namespace Hsl.Dlg
{
	#region Namespace

	using System;
	using System.Windows;
	using System.IO;

	using Hnc.Office.Dlg;
	using Hnc.Controls;
	using Hnc.Controls.AttrType;
	using Hnc.Controls.Views;
	using Hnc.Controls.Widgets;
	using Hsl.Define;
	using Hsl.Util;
	using Hsl.Controls.Widget;
	using HncParameterSetModule;

	using Visibility = Hnc.Controls.AttrType.Visibility;

	#endregion

	internal sealed partial class HyperlinkDlg : ParameterSetDlg, IHslDrawPreviewHyperlinkSlide
	{
		#region Enum
		/// <summary>
		/// The numbers are the item keys passed to Set for reading and writing values, so changing
		/// a value changes which Set item that control's data goes to. Many names also match
		/// control ids looked up with Find, but Find always takes the string, not this number.
		/// </summary>
		public enum ItemId
		{
			None = -1,

			IDC_HyperlinkType = 0,
			IDC_DisplayTextEdit = 1,

			IDC_EnableDisplayTextEdit = 2,
			IDC_ToolTipTextEdit = 3,

			IDC_ConnectHyperlinkTab = 4,

			IDC_FileBrowser = 5,
			IDC_FileNameEdit = 6,
			IDC_DocPath = 7,
			IDC_PresentationName = 8,
			IDC_PresentationIndex = 9,
			IDC_PresentationTitle = 10,

			IDC_NewFile = 11,
			IDC_NewFileNameEdit = 12,
			IDC_NewFileBrowser = 13,
			IDC_EditNewDocumentNow = 14,

			IDC_SelectCurrentTree = 15,
			IDC_SlideJumpID = 16,
			IDC_SlideJumpIndex = 17,
			IDC_ShowJumpType = 18,
			IDC_CustomShowIndex = 19,
			IDC_Check_ReturnPage = 20,
			IDC_SlideTitleList = 21,
			IDC_CustomShowList = 22,

			IDC_SlidePreview = 23,

			IDC_IsEmail = 24,
			IDC_WebAddress = 25,
			IDC_OpenExplorer = 26,

			IDC_EmailTitleLabel = 27,
			IDC_EmailTitle = 28,
			IDC_ExplorerBookmarkTree = 29,
			IDC_EmailAddressEdit = 30,

			IDC_RecentEmailAddressList = 31,
		}

		public enum SetId
		{
			Main = 0
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Only passes the engine and the name of the dialog layout resource to the base. Controls
		/// exist only after the base loads that layout, so lookups happen in OnInitDialog, not
		/// here.
		/// </summary>
		public HyperlinkDlg(Engine engine)
			: base(engine, "hshow_hyperlink_dlg.xml")
		{
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Derives the link type from the selected tab: 5 for an ordinary file, 4 for a
		/// presentation file, 2 for a slide, 1 for a show jump, 3 for a custom show and 7 for web
		/// or email. It writes the target fields into Set, then the type, and then calls base.OnOK.
		/// </summary>
		protected override void OnOK()
		{
			// Without the tab control the kind of link cannot be known, so the dialog is cancelled
			// rather than committed.
			var tabControl = Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabControl == null)
			{
				OnCancel();
				return;
			}

			// Stays 0 when no branch finds a usable target, and 0 is still written as the link
			// type at the end.
			int hyperlinkType = 0;

			switch (tabControl.SelectedIndex)
			{
				case 0:
					{
						// If the existing-file radio is missing, the case breaks with type 0 and
						// no path stored.
						var radioBtn = Find("IDC_ExistingFile", true) as ICheckable;
						if (radioBtn == null)
						{
							break;
						}

						string path = null;
						if (radioBtn.IsChecked == true)
						{
							var comboBox = Find("IDC_FileNameEdit", true) as Combo;
							if (comboBox != null)
							{
								path = comboBox.Text;
							}
						}
						else
						{
							// With the new-file option the path is whatever the user typed or
							// picked in the save dialog; the path is not checked here.
							var editBox = Find("IDC_NewFileNameEdit", true) as Edit;
							if (editBox != null)
							{
								path = editBox.Text;

								if (string.IsNullOrEmpty(path) == false)
								{
									// 새로만들 문서와 추가로 수정하기 옵션도 사용
									var checkBox = Find("IDC_NewFile", true) as ICheckable;
									if (checkBox != null)
									{
										// Records the two new-file check states as 1 or 0, and
										// only when a new-file path was entered.
										Set.SetUInt((int)ItemId.IDC_NewFile, 9, (checkBox.IsChecked == true) ? 1 : 0);
									}

									var openCheckBox = Find("IDC_EditNewDocumentNow", true) as ICheckable;
									if (openCheckBox != null)
									{
										Set.SetUInt((int)ItemId.IDC_EditNewDocumentNow, 9, (openCheckBox.IsChecked == true) ? 1 : 0);
									}
								}
							}
						}

						// An empty path leaves the type at 0, so no file target is written.
						if (string.IsNullOrEmpty(path) == false)
						{
							hyperlinkType = 5;

							int id = (int)ItemId.IDC_FileNameEdit;
							// Only an existing file whose extension HslPathUtil accepts as a
							// presentation is stored as type 4 under PresentationName. A new file,
							// even a presentation, is stored as type 5 under FileNameEdit.
							if (radioBtn.IsChecked == true && HslPathUtil.IsSupportPresentationFileType(path))
							{
								hyperlinkType = 4;
								id = (int)ItemId.IDC_PresentationName;
							}

							Set.SetString(id, path);
						}
					}

					break;

				case 1:
					{
						var treeView = Find("IDC_SelectCurrentTree", true) as TreeView;
						if (treeView == null)
						{
							// Returns before the link type is written and before base.OnOK is
							// called, unlike the null-selection case below, which still writes
							// type 0.
							return;
						}

						var treeViewItem = treeView.SelectedItem;
						if (treeViewItem == null)
						{
							break;
						}

						HslFrame pFrame = HslApp.Instance.Current;

						// Slide children were added in page order by InitCurrentDocTab, so the
						// child's index under its parent is the page index. The slide is saved by
						// its page GUID rather than that index.
						if (treeViewItem.Id == "IDC_SubTitle")
						{
							if (pFrame == null)
							{
								return;
							}

							var itemTitles = treeViewItem.GetParent();
							if (itemTitles == null)
							{
								return;
							}

							Set.SetString((int)ItemId.IDC_SlideJumpID, pFrame.GetSlidePageGUID(itemTitles.GetItemIndex(treeViewItem)));
							hyperlinkType = 2;
						}
						else if (treeViewItem.Id == "IDC_SubCustom")
						{
							var itemCustoms = treeViewItem.GetParent();
							if (itemCustoms == null)
							{
								return;
							}

							// A custom-show node is accepted only under the custom show list. The
							// item is found again by its caption, and its index among the custom
							// shows is saved.
							if (itemCustoms.Id != "IDC_CustomShowList")
							{
								return;
							}

							var itemCustom = itemCustoms.GetChildItem(treeViewItem.Caption);
							if (itemCustom == null)
							{
								return;
							}

							Set.SetUInt((int)ItemId.IDC_CustomShowIndex, 8, itemCustoms.GetItemIndex(itemCustom));
							hyperlinkType = 3;
						}
						else
						{
							// Defaults to NextSlide, so a node that matches none of the ids below
							// (type left at 0) still stores NextSlide as the jump type.
							HslDef.ShowJumpType showJumpTupe = HslDef.ShowJumpType.ShowJumpType_NextSlide;
							switch (treeViewItem.Id)
							{
								case "IDC_NextSlide":
									hyperlinkType = 1;
									showJumpTupe = HslDef.ShowJumpType.ShowJumpType_NextSlide;
									break;

								case "IDC_PrevSlide":
									hyperlinkType = 1;
									showJumpTupe = HslDef.ShowJumpType.ShowJumpType_PreviousSlide;
									break;

								case "IDC_FirstSlide":
									hyperlinkType = 1;
									showJumpTupe = HslDef.ShowJumpType.ShowJumpType_FirstSlide;
									break;

								case "IDC_LastSlide":
									hyperlinkType = 1;
									showJumpTupe = HslDef.ShowJumpType.ShowJumpType_LastSlide;
									break;

								case "IDC_ShowEnd":
									hyperlinkType = 1;
									showJumpTupe = HslDef.ShowJumpType.ShowJumpType_EndShow;
									break;
							}

							Set.SetUInt((int)ItemId.IDC_ShowJumpType, 8, (int)showJumpTupe);
						}
					}

					break;

				case 2:
					{
						// The address text reaches Set through the binding made in SetupBinder.
						// Here only the email flag 0 and type 7 are written, and only when the
						// combo exists.
						var editBox = Find("IDC_WebAddress", true) as Combo;
						if (editBox != null)
						{
							Set.SetUInt((int)ItemId.IDC_IsEmail, 6, 0);
							hyperlinkType = 7;
						}
					}

					break;

				case 3:
					{
						// Email shares type 7 with web and is told apart by the flag 1. The
						// address and subject come through their bindings.
						var comboBox = Find("IDC_EmailAddressEdit", true) as Edit;
						if (comboBox != null)
						{
							Set.SetUInt((int)ItemId.IDC_IsEmail, 6, 1);
							hyperlinkType = 7;
						}
					}

					break;
			}

			// Written after every case so that it replaces whatever type Set held when the dialog
			// opened, even with 0.
			Set.SetUInt((int)ItemId.IDC_HyperlinkType, 8, hyperlinkType);

			base.OnOK();
		}

		/**
		@brief		파일 선택 버튼을 클릭시 파일 리스트를 위한 버튼 활성화 여부 판단
		@return		없음
		*/
		private void ExistFile_Commanding(object sender, EventArgs e)
		{
			// Re-checks the OK button when the existing-file radio is chosen: it is enabled only
			// if the file combo already has text.
			var comboBox = Find("IDC_FileNameEdit", true) as ITextable;
			if (comboBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(comboBox.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}
		}

		/**
		@brief		파일 선택 버튼을 클릭시 파일 리스트를 보여준다...
		@return		없음
		*/
		private void FileExplorer_Commanding(object sender, EventArgs e)
		{
			// Lets the user pick a file, stores it relative to the document's path when possible,
			// and moves it to the top of the recent-file combo. The combo contents are saved back
			// to the application property.
			var comboBox = Find("IDC_FileNameEdit", true) as Combo;
			if (comboBox == null)
			{
				return;
			}

			HslFileDialogManager.HslFileDialogInfo pFileInfo = null;

			var owner = GetHandle();

			// When the dialog is cancelled, nothing changes. An empty file name is treated the
			// same way.
			if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.OpenHyperlink, "", out pFileInfo, true, false, owner, null, null, null))
			{
				if (string.IsNullOrEmpty(pFileInfo.FileName) == true)
				{
					return;
				}

				string changeString = pFileInfo.FileName;
				// 절대경로를 상대경로로 된 값을 변경합니다.
				string csDocPath = Set.GetString((int)ItemId.IDC_DocPath);
				if (csDocPath == null)
				{
					csDocPath = "";
				}

				if (csDocPath.Length != 0)
				{
					changeString = ConvertRelativePath(csDocPath, changeString);
				}

				int index = comboBox.GetItemIndex(changeString);

				// The recent list is capped at 9. With 9 entries, and a path not yet listed, index
				// 8 is dropped before the new path goes in at 0, so the count stays 9.
				uint ItemsMaxCount = 9;
				if (index == -1)
				{
					//새로 만들고 다이얼로그 제거시 최대 갯수 유지
					if (comboBox.ItemsCount == ItemsMaxCount)
					{
						comboBox.RemoveItemAt((int)ItemsMaxCount - 1);
					}

					comboBox.InsertItem(0, new Data(changeString, null, null));
					index = 0;

					// 외부클릭시 목록에 추가
					var cs_RecentFileList = new System.Collections.Generic.List<string>();
					// The whole combo list, newest first, replaces the saved recent-file property.
					// This happens only when a new entry was added.
					foreach (Data managedata in comboBox.ItemsSource)
					{
						cs_RecentFileList.Add(managedata.Caption);
					}

					HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_FILE_LIST, cs_RecentFileList);
				}

				// A path already in the list is selected where it is, without moving or re-saving
				// the list.
				comboBox.SelectedIndex = index;

				var textBox = Find("IDC_FileNameEdit", true) as ITextable;
				if (textBox != null)
				{
					if (string.IsNullOrEmpty(textBox.Text))
					{
						EnableOkBtn(false);
					}
					else
					{
						EnableOkBtn(true);
					}
				}
			}
		}

		/**
		@brief		파일 선택 버튼을 클릭시 파일 리스트를 보여준다...
		@return		없음
		*/
		private void NewFileExplorer_Commanding(object sender, EventArgs e)
		{
			// Fills the new-file edit from a save-style file dialog. Unlike the existing-file
			// picker, the chosen path is kept absolute and not added to any recent list.
			var editBox = Find("IDC_NewFileNameEdit", true) as Edit;
			if (editBox == null)
			{
				return;
			}

			HslFileDialogManager.HslFileDialogInfo pFileInfo = null;

			var owner = GetHandle();

			if (HslFileDialogManager.Instance.OnPopupDialog(HslFileDialogManager.Type.SaveFileHyperlink, "", out pFileInfo, true, false, owner, null, null, null))
			{
				if (string.IsNullOrEmpty(pFileInfo.FileName) == true)
				{
					return;
				}

				editBox.Text = pFileInfo.FileName;

				var textBox = Find("IDC_NewFileNameEdit", true) as ITextable;
				if (textBox != null)
				{
					if (string.IsNullOrEmpty(textBox.Text))
					{
						EnableOkBtn(false);
					}
					else
					{
						EnableOkBtn(true);
					}
				}
			}
		}

		/// <summary>
		/// Returns targetPath relative to sourcePath, or targetPath unchanged when either is empty
		/// or not rooted, or their roots differ. For example, source C:\Docs (an existing folder)
		/// and target C:\Docs\img\a b.png give img\a b.png, while a target on D:\ comes back as
		/// given.
		/// </summary>
		public string ConvertRelativePath(string sourcePath, string targetPath)
		{
			// calculate relative path
			if (string.IsNullOrEmpty(sourcePath))
			{
				return targetPath;
			}

			if (string.IsNullOrEmpty(targetPath))
			{
				return targetPath;
			}

			// 상대 경로로 변경할 수 없는 경우...
			if (System.IO.Path.IsPathRooted(sourcePath) == false)
			{
				return targetPath;
			}

			if (System.IO.Path.IsPathRooted(targetPath) == false)
			{
				return targetPath;
			}

			if (System.IO.Path.GetPathRoot(sourcePath) != System.IO.Path.GetPathRoot(targetPath))
			{
				return targetPath;
			}

			// Trimming happens only after the rooted checks, so leading spaces make a path count
			// as not rooted and it is returned untouched.
			sourcePath = sourcePath.Trim();
			targetPath = targetPath.Trim();

			var sb = new System.Text.StringBuilder();
			// A base Uri without a trailing separator is read as a file, and paths are then made
			// relative to its parent folder. Appending the separator when the folder exists makes
			// the folder itself the base.
			sb.AppendFormat("{0}{1}", sourcePath, System.IO.Path.DirectorySeparatorChar);
			string stringBuilder = sb.ToString();
			if (System.IO.Directory.Exists(stringBuilder))
			{
				sourcePath = stringBuilder;
			}

			sb.Clear();
			sb.AppendFormat("{0}{1}", targetPath, System.IO.Path.DirectorySeparatorChar);
			stringBuilder = sb.ToString();
			if (System.IO.Directory.Exists(stringBuilder))
			{
				targetPath = stringBuilder;
			}

			// Both paths are rooted here, so these Uri constructions produce absolute file URIs.
			Uri baseUri = new Uri(sourcePath);
			Uri pathUri = new Uri(targetPath);

			// Same path.
			if (baseUri == pathUri)
			{
				// Equal URIs would give an empty relative path, so the bare file name is returned
				// instead.
				return System.IO.Path.GetFileName(targetPath);
			}

			// Get relative path
			Uri relativeUri = baseUri.MakeRelativeUri(pathUri);

			// MakeRelativeUri converts spaces into %20's so convert them back.
			string result = Uri.UnescapeDataString(relativeUri.ToString());

			// Uri uses forward slashes, so they are turned back into the platform separator.
			return result.Replace('/', System.IO.Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// Lists and trees are filled first, so that InitHyperlinkControl can select items in them.
		/// EnableCtrl runs after the initial tab is chosen, so the OK and remove buttons match that
		/// tab.
		/// </summary>
		override protected void OnInitDialog()
		{
			base.OnInitDialog();

			InitCtrl();

			SetupBinder();
			InitCommanding();
			InitHyperlinkControl();

			InitModifyResource();

			EnableCtrl();

			// With the DisableOnlineService option set, the web and email tabs are disabled. Their
			// controls are still filled and bound above.
			if (Engine.Framework.IsOption("DisableOnlineService") == true)
			{
				//	웹주소
				var webTextBox = Find("IDC_Tab_WebAddress", true) as TabItem;
				if (webTextBox != null)
				{
					webTextBox.Visibility = Visibility.Disable;
				}

				//	이메일
				var emailTabItem = Find("IDC_Tab_Email", true) as TabItem;
				if (emailTabItem != null)
				{
					emailTabItem.Visibility = Visibility.Disable;
				}
			}
		}


		#endregion

		#region Commanding
		/**
		@brief		Tab 변경시 확인 버튼 상태 변경
		@date		2012.02.29
		@return		없음
		*/
		private void Tab_Commanding(object sender, EventArgs e)
		{
			// On a tab switch, the OK state is recomputed from that tab's own input. The remove
			// button is refreshed only when the email tab is shown.
			var tabControl = sender as Tab;
			if (tabControl == null)
			{
				return;
			}

			EnableOk(tabControl.SelectedIndex);

			var selectedTabItem = tabControl.SelectedTabItem;
			if (selectedTabItem != null && selectedTabItem.Id == "IDC_Tab_Email")
			{
				EnableRemoveBtn();
			}
		}

		/// <summary>
		/// Decides whether OK is enabled for the tab at selectedIndex (0 file, 1 current document,
		/// 2 web, 3 email). An unknown index disables it.
		/// </summary>
		private void EnableOk(int selectedIndex)
		{
			bool isEnable = false;

			switch (selectedIndex)
			{
				case 0:
					{
						var fileNameText = Find("IDC_FileNameEdit", true) as ITextable;
						// On the file tab, text in either the existing-file combo or the new-file
						// edit is enough, whichever radio is chosen.
						if (fileNameText != null && string.IsNullOrEmpty(fileNameText.Text) == false)
						{
							isEnable = true;
						}

						var newFileNameText = Find("IDC_NewFileNameEdit", true) as ITextable;
						if (newFileNameText != null && string.IsNullOrEmpty(newFileNameText.Text) == false)
						{
							isEnable = true;
						}
					}

					break;

				case 1:
					{
						var treeView = Find("IDC_SelectCurrentTree", true) as TreeView;
						if (treeView != null)
						{
							var selectItem = treeView.SelectedItem;
							if (selectItem != null)
							{
								isEnable = true;

								// The two group nodes hold slides or custom shows but are not link
								// targets themselves, so selecting one keeps OK disabled.
								if (selectItem.Id == "IDC_SlideTitleList" || selectItem.Id == "IDC_CustomShowList")
								{
									isEnable = false;
								}
							}
						}
					}

					break;

				case 2:
					{
						var webAddressText = Find("IDC_WebAddress", true) as ITextable;
						if (webAddressText != null && string.IsNullOrEmpty(webAddressText.Text) == false)
						{
							isEnable = true;
						}
					}

					break;

				case 3:
					{
						var emailAddressEdit = Find("IDC_EmailAddressEdit", true) as Edit;
						if (emailAddressEdit != null && string.IsNullOrEmpty(emailAddressEdit.Text) == false)
						{
							isEnable = true;
						}
					}

					break;
			}

			EnableOkBtn(isEnable);
		}

		/**
		@brief		알서 변경시
		@date		2012.02.29
		@return		없음
		*/
		private void Slide_Commanding(object sender, EventArgs e)
		{
			// Handles a selection in the current-document tree: it works out which page to
			// preview, whether OK may be enabled, and whether the return-page check applies.
			var treeView = sender as TreeView;
			if (treeView == null)
			{
				return;
			}

			var selectItem = treeView.SelectedItem;
			if (selectItem == null)
			{
				return;
			}

			int gotopageIdx = -1;
			bool bOk = true;
			bool bEnableCheck = false;

			switch (selectItem.Id)
			{
				case "IDC_NextSlide":
					gotopageIdx = GetShowJumpGotoPageIndex(HslDef.ShowJumpType.ShowJumpType_NextSlide);
					break;
				case "IDC_PrevSlide":
					gotopageIdx = GetShowJumpGotoPageIndex(HslDef.ShowJumpType.ShowJumpType_PreviousSlide);
					break;
				case "IDC_FirstSlide":
					gotopageIdx = GetShowJumpGotoPageIndex(HslDef.ShowJumpType.ShowJumpType_FirstSlide);
					break;
				case "IDC_LastSlide":
					gotopageIdx = GetShowJumpGotoPageIndex(HslDef.ShowJumpType.ShowJumpType_LastSlide);
					break;
				case "IDC_ShowEnd":
					gotopageIdx = GetShowJumpGotoPageIndex(HslDef.ShowJumpType.ShowJumpType_EndShow);
					break;
				// The child's index under the title list equals its page index, because
				// InitCurrentDocTab adds one child per page in order.
				case "IDC_SubTitle":
					{
						var titles = selectItem.GetParent();
						if (titles == null)
						{
							break;
						}

						gotopageIdx = titles.GetItemIndex(selectItem);
					}

					break;
				case "IDC_SubCustom":
					{
						var parentNode = selectItem.GetParent();
						if (parentNode == null)
						{
							break;
						}

						var frame = HslApp.Instance.Current;
						if (frame != null)
						{
							// For a custom show, the preview shows the page that
							// GetCustomShowsFirstIndex returns for the show's index. Only custom
							// shows enable the return-page check.
							gotopageIdx = frame.GetCustomShowsFirstIndex(parentNode.GetItemIndex(selectItem));
						}

						bEnableCheck = true;
					}

					break;

				// Group nodes and unknown ids disable OK. Their page index stays -1, so the
				// preview gets no image.
				case "IDC_SlideTitleList":
				case "IDC_CustomShowList":
					bOk = false;
					break;
				default:
					bOk = false;
					break;
			}

			// ShowEnd keeps OK enabled, but GetShowJumpGotoPageIndex gives -1 for it, so the
			// preview is drawn empty.
			EnableReturnPage(bEnableCheck);
			EnableOkBtn(bOk);

			DrawPreviewSlide(gotopageIdx);
		}
		/**
		@brief		새 파일 라디오 버튼 선택시 확인 버튼 활성화 여부 판단
		@return		없음
		*/
		private void NewFileRadio_Commanding(object sender, EventArgs e)
		{
			// Re-checks OK when the new-file radio is chosen: it is enabled only when a new-file
			// path has been entered.
			var textBox = Find("IDC_NewFileNameEdit", true) as ITextable;
			if (textBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(textBox.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}
		}

		/**
		@brief		파일 text 변경시
		@date		2012.02.29
		@return		없음
		*/
		private void FileName_TextChanged(object sender, RoutedEventArgs e)
		{
			// Enables OK exactly while the sender's text is non-empty.
			var comboBox = sender as ITextable;
			if (comboBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(comboBox.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}
		}

		private void WebAddress_TextChanged(object sender, RoutedEventArgs e)
		{
			// Updates OK from the web text, then lets OnChangeWeb add the scheme. That change sets
			// the text again and passes through here once more.
			var comboBox = sender as Combo;
			if (comboBox == null)
			{
				return;
			}

			var test = sender as ITextable;
			if (string.IsNullOrEmpty(test.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}

			OnChangeWeb(comboBox);
		}


		private void Explorer_Commanding(object sender, EventArgs e)
		{
			var webAddressEditBox = Find("IDC_WebAddress", true) as Combo;
			if (webAddressEditBox == null)
			{
				return;
			}

			var rString = webAddressEditBox as ITextable;
			if (string.IsNullOrEmpty(rString.Text))
			{
				System.Diagnostics.Process.Start("http://www.officesuite.example");
			}
			else
			{
				if (rString.Text.StartsWith("http://", StringComparison.OrdinalIgnoreCase) || rString.Text.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) //	http:// 자동입력 외에 직접입력시 http:// 체크
				{
					System.Diagnostics.Process.Start(rString.Text);
				}
				else
				{
					System.Diagnostics.Process.Start("http://" + rString.Text);
				}
			}
		}

		private void EmailAddress_TextChanged(object sender, RoutedEventArgs e)
		{
			// Updates OK from the address, then lets OnChangeEmail add the mailto: prefix.
			var emailAddressEditBox = sender as Edit;
			if (emailAddressEditBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(emailAddressEditBox.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}

			OnChangeEmail(emailAddressEditBox);
		}

		private void EmailTitle_TextChanged(object sender, RoutedEventArgs e)
		{
			// OK follows the subject text alone here, so clearing the subject disables OK even
			// when an address is present, until another handler recomputes it.
			var emailTitleEditBox = sender as Edit;
			if (emailTitleEditBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(emailTitleEditBox.Text))
			{
				EnableOkBtn(false);
			}
			else
			{
				EnableOkBtn(true);
			}
		}


		/**
		@brief		최근 메일 리스트에서 원하는 값 선택하기
		@date		2012.11.09
		@return		없음
		*/
		private void RecentEmail_Commanding(object sender, EventArgs e)
		{
			// Copies a picked recent entry into the address and subject, both in Set and in the
			// edits, then refreshes the remove and OK buttons.
			var listControl = sender as List;
			if (listControl == null)
			{
				return;
			}

			var emailAddressEdit = Find("IDC_EmailAddressEdit", true) as Edit;
			if (emailAddressEdit == null)
			{
				return;
			}

			var emailTitleEdit = Find("IDC_EmailTitle", true) as Edit;
			if (emailTitleEdit == null)
			{
				return;
			}

			if (listControl.SelectedIndex != -1)
			{
				string selectedItemCaption = listControl.SelectedItem.Caption;

				//	리스트로부터 선택된 아이템의 메일 주소와 제목 추려내기
				Set.SetString((int)ItemId.IDC_EmailAddressEdit, selectedItemCaption.Remove(selectedItemCaption.LastIndexOf("?"), (selectedItemCaption.Length - selectedItemCaption.LastIndexOf("?"))));
				Set.SetString((int)ItemId.IDC_EmailTitle, selectedItemCaption.Remove(0, selectedItemCaption.LastIndexOf("=") + 1));

				emailAddressEdit.Text = selectedItemCaption.Remove(selectedItemCaption.LastIndexOf("?"), (selectedItemCaption.Length - selectedItemCaption.LastIndexOf("?")));
				emailTitleEdit.Text = selectedItemCaption.Remove(0, selectedItemCaption.LastIndexOf("=") + 1);
			}

			//	리스트가 선택되었으니, 삭제 버튼이 활성화 되도록 설정
			EnableRemoveBtn();

			//	리스트가 선택되었으니, 확인 버튼이 활성화 되도록 설정
			const int tabIdx = 3;
			// Index 3 is the email tab in EnableOk, so OK follows the email address field.
			EnableOk(tabIdx);
		}


		/**
		@brief		최근 메일 리스트에서 원하는 값 삭제
		@date		2012.11.12
		@return		없음
		*/
		private void RemoveBtn_Commanding(object sender, EventArgs e)
		{
			// Deletes the selected recent email from the saved property and from the visible list,
			// at the same index in both. This works only because InitRecentEmail filled the view
			// in the property's order.
			var recentEmailListView = Find("IDC_RecentEmailAddressList", true) as List;
			if (recentEmailListView != null)
			{
				//	MRU 리스트로부터 삭제
				var recentEmailList = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST);
				var eCast = recentEmailList as System.Collections.Generic.List<string>;
				if (eCast != null)
				{
					// The property is written back so that later dialogs no longer show the entry.
					// The view's own item is removed after this block.
					eCast.RemoveAt(recentEmailListView.SelectedIndex);
					HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST, eCast);
				}

				//	레이블(보여지는 목록)로부터 삭제
				recentEmailListView.RemoveItemAt(recentEmailListView.SelectedIndex);
			}

			//	리스트가 비었으니, 삭제 버튼이 활성화 되지 않도록 설정
			EnableRemoveBtn();

			//	리스트가 비었으니, 확인 버튼이 활성화 되지 않도록 설정
			const int tabIdx = 3;
			// Both buttons are recomputed from the list and the email field after the removal.
			EnableOk(tabIdx);

		}
		#endregion

		#region Initialization
		/// <summary>
		/// Fills the file combo, the slide and custom-show tree, the web combo and the recent email
		/// list, and sets the stored web address into its field.
		/// </summary>
		private void InitCtrl()
		{
			InitFileTab();
			InitCurrentDocTab();
			InitRecentWeb();
			InitBookmark();
			InitRecentEmail();
		}

		/// <summary>
		/// Binds each edit or check to the Set item with the same ItemId, so that its value reaches
		/// Set without explicit writes in OnOK. Each control is bound only if it is found.
		/// </summary>
		private void SetupBinder()
		{
			// Display Text
			var displayTextEditBox = Find("IDC_DisplayTextEdit", true) as ITextEditable;
			if (displayTextEditBox != null)
			{
				Binder.BindEdit(displayTextEditBox, Set, ((int)ItemId.IDC_DisplayTextEdit), false);
			}

			// ToolTip
			var toolTipTextEditBox = Find("IDC_ToolTipTextEdit", true) as ITextEditable;
			if (toolTipTextEditBox != null)
			{
				Binder.BindEdit(toolTipTextEditBox, Set, ((int)ItemId.IDC_ToolTipTextEdit), false);
			}

			// Email Address
			var emailAddressEditBox = Find("IDC_EmailAddressEdit", true) as ITextEditable;
			if (emailAddressEditBox != null)
			{
				Binder.BindEdit(emailAddressEditBox, Set, ((int)ItemId.IDC_EmailAddressEdit), false);
			}

			// Email Title
			var emailTitleEditBox = Find("IDC_EmailTitle", true) as ITextEditable;
			if (emailTitleEditBox != null)
			{
				Binder.BindEdit(emailTitleEditBox, Set, ((int)ItemId.IDC_EmailTitle), false);
			}

			// Web Address
			var webAddressEditBox = Find("IDC_WebAddress", true) as ITextEditable;
			if (webAddressEditBox != null)
			{
				Binder.BindEdit(webAddressEditBox, Set, ((int)ItemId.IDC_WebAddress), false);
			}

			// Page Return
			var pageReturnBtn = Find("IDC_Check_ReturnPage", true) as ICheckable;
			if (pageReturnBtn != null)
			{
				Binder.BindCheck(pageReturnBtn, Set, ((int)ItemId.IDC_Check_ReturnPage), false);
			}
		}

		/// <summary>
		/// Attaches every handler. Each control is found by id and skipped when absent, so a layout
		/// without a control simply loses that behaviour.
		/// </summary>
		private void InitCommanding()
		{
			var tabContorl = Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabContorl != null)
			{
				tabContorl.Commanding += Tab_Commanding;
			}

			//기존 파일 라디오 버튼
			var existFileRadioBtn = Find("IDC_ExistingFile", true) as Radio;
			if (existFileRadioBtn != null)
			{
				//기존 파일 라디오 버튼에 핸들러를 설정
				//기존 파일로 설정하면 OK 버튼 활성화
				existFileRadioBtn.Commanding += ExistFile_Commanding;
			}

			var fileBrowserBtn = Find("IDC_FileBrowser", true) as Button;
			if (fileBrowserBtn != null)
			{
				fileBrowserBtn.Commanding += FileExplorer_Commanding;
			}

			var fileNameTextBox = Find("IDC_FileNameEdit", true) as Combo;
			if (fileNameTextBox != null)
			{
				fileNameTextBox.TextChanged += FileName_TextChanged;
			}

			//새만듯 라디오 버튼
			var newFileRadioBtn = Find("IDC_NewFile", true) as Radio;
			if (newFileRadioBtn != null)
			{
				newFileRadioBtn.Commanding += NewFileRadio_Commanding;
			}

			var newFileBrowserBtn = Find("IDC_NewFileBrowser", true) as Button;
			if (newFileBrowserBtn != null)
			{
				newFileBrowserBtn.Commanding += NewFileExplorer_Commanding;
			}

			var selectCurrnetTree = Find("IDC_SelectCurrentTree", true) as TreeView;
			if (selectCurrnetTree != null)
			{
				selectCurrnetTree.Commanding += Slide_Commanding;
			}

			var webAddressCombo = Find("IDC_WebAddress", true) as Combo;
			if (webAddressCombo != null)
			{
				webAddressCombo.TextChanged += WebAddress_TextChanged;
			}

			var explorerBtn = Find("IDC_OpenExplorer", true) as Button;
			if (explorerBtn != null)
			{
				explorerBtn.Commanding += Explorer_Commanding;
			}

			var bookmark = Find("IDC_ExplorerBookmarkTree", true) as Bookmark;
			if (bookmark != null)
			{
				bookmark.Commanding += Bookmark_Commanding;
			}

			var emailAddressEdit = Find("IDC_EmailAddressEdit", true) as Edit;
			if (emailAddressEdit != null)
			{
				emailAddressEdit.TextChanged += EmailAddress_TextChanged;
			}

			var emailTitleEdit = Find("IDC_EmailTitle", true) as Edit;
			if (emailTitleEdit != null)
			{
				emailTitleEdit.TextChanged += EmailTitle_TextChanged;
			}

			var recentEmailListView = Find("IDC_RecentEmailAddressList", true) as List;
			if (recentEmailListView != null)
			{
				recentEmailListView.Commanding += RecentEmail_Commanding;
			}

			var removeBtn = Find("IDC_Remove", true) as Button;
			if (removeBtn != null)
			{
				removeBtn.Commanding += RemoveBtn_Commanding;
			}
		}

		/// <summary>
		/// Adds the saved recent files to the file combo in their stored order. When the property
		/// is not a string list, nothing is added.
		/// </summary>
		private void InitFileTab()
		{
			var comboBox = Find("IDC_FileNameEdit", true) as Combo;
			if (comboBox == null)
			{
				return;
			}

			// MRU 리스트 조회
			var recentFileList = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_FILE_LIST);
			var csFileList = recentFileList as System.Collections.Generic.List<string>;

			// 최신 파일 목록으로 교체
			if (csFileList != null)
			{
				foreach (string fileName in csFileList)
				{
					comboBox.AddItem(new Data(fileName, null, null));
				}
			}
		}

		/// <summary>
		/// Adds one child per slide under the title list and one per custom show under the
		/// custom-show list. It then selects NextSlide and previews its page. If either group node
		/// is missing, nothing is added or selected.
		/// </summary>
		private void InitCurrentDocTab()
		{
			var slideTreeView = Find("IDC_SlideTitleList", true) as TreeViewItem;
			if (slideTreeView == null)
			{
				return;
			}

			var customShowTreeView = Find("IDC_CustomShowList", true) as TreeViewItem;
			if (customShowTreeView == null)
			{
				return;
			}

			var frame = HslApp.Instance.Current;
			if (frame != null)
			{
				var builder = new System.Text.StringBuilder();

				var pageCount = frame.GetSlidePageCount();
				for (int i = 0; i < pageCount; ++i)
				{
					string pageTitle = frame.GetSlidePageTitle(i, false);

					builder.Clear();
					// Captions are 1-based, such as 1. Intro for page 0, but the child's position
					// still gives the 0-based page index.
					builder.AppendFormat("{0}. {1}", i + 1, pageTitle);

					var slideTitle = new TreeViewItem(Engine)
					{
						Caption = builder.ToString(),
						Id = "IDC_SubTitle"
					};

					slideTreeView.AddItem(slideTitle, false, false, false);
				}

				int customCount = frame.GetCustomShowsCount();
				if (customCount > 0)
				{
					for (int i = 0; i < customCount; ++i)
					{
						var subCutomShow = new TreeViewItem(Engine)
						{
							Caption = frame.GetCustomShowsName(i),
							Id = "IDC_SubCustom"
						};

						customShowTreeView.AddItem(subCutomShow, false, false, false);
					}
				}
			}

			var nextSlideItem = Find("IDC_NextSlide", true) as TreeViewItem;
			if (nextSlideItem != null)
			{
				// NextSlide is the default choice, and InitShowJumpControlData or the other Init
				// methods may move focus to another item afterwards.
				nextSlideItem.IsSelected = true;

				DrawPreviewSlide(GetShowJumpGotoPageIndex(HslDef.ShowJumpType.ShowJumpType_NextSlide));
			}
		}

		private void InitRecentWeb()
		{
			// A direct cast is used here, so a control of another type would throw rather than
			// reach the null check.
			var comboBox = (Combo)Find("IDC_WebAddress", true);
			if (comboBox == null)
			{
				return;
			}

			// MRU 리스트 조회
			var recentFileList = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_WEB_LIST);
			var csFileList = recentFileList as System.Collections.Generic.List<string>;

			// 최신 파일 목록으로 교체
			if (csFileList == null)
			{
				// A missing list is replaced with an empty one, so the loop simply adds nothing.
				csFileList = new System.Collections.Generic.List<string>();
			}

			foreach (string fileName in csFileList)
			{
				comboBox.AddItem(new Data(fileName, null, null));
			}
		}

		/**
		@brief		각 컨트롤에 대한 초기화
		@date		2005.12.19
		@date		2012.01.02
		@return		없음
		*/
		private void InitBookmark()
		{
			/*
			bookmark control 설정
			*/
			var webAddressEditBox = Find("IDC_WebAddress", true) as ITextable;
			// Only copies a web address already stored in Set into the web field, when that item
			// exists.
			if (webAddressEditBox == null)
			{
				return;
			}

			if (Set.ItemExist((int)ItemId.IDC_WebAddress) == true)
			{
				webAddressEditBox.Text = Set.GetString((int)ItemId.IDC_WebAddress);
			}
		}

		/**
		@brief		최근 메일 리스트 초기화
		@date		2012.11.12
		@return		없음
		*/
		private void InitRecentEmail()
		{
			// Fills the list in the property's order, which RemoveBtn_Commanding relies on to
			// delete the matching entry by index.
			var recentEmailListView = Find("IDC_RecentEmailAddressList", true) as List;

			// MRU 리스트 조회
			var recentEmailList = HslApp.Instance.AppProperty.GetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_RECENT_EMAIL_LIST);
			var eCast = recentEmailList as System.Collections.Generic.List<string>;

			// 최신 파일 목록으로 교체
			if (eCast != null)
			{
				foreach (string emaii in eCast)
				{
					recentEmailListView.AddItem(new Data(emaii, null, null));
				}
			}
		}

		/**
		@brief		하이퍼링크 내용에 따라 알맞는 컨트롤 위치 설정
		@date		2012.02.13
		@return		없음
		*/
		private void InitHyperlinkControl()
		{
			// Moves to the tab and item that match the stored link type: 4 and 5 go to the file
			// tab, 1, 2 and 3 to the current-document tab, and 7 to the email or web tab according
			// to the email flag. Any other type leaves the tab as the layout set it.
			var tabControl = Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabControl == null)
			{
				return;
			}

			// OK is computed for the initial tab before switching, and EnableCtrl recomputes it
			// afterwards for the final tab.
			EnableOk(tabControl.SelectedIndex);

			int hyperlinkType = (int)Set.GetUInt((int)ItemId.IDC_HyperlinkType);
			switch (hyperlinkType)
			{
				case 4:
					tabControl.SelectedIndex = 0;
					InitPresControlData();

					break;

				case 5:
					tabControl.SelectedIndex = 0;
					InitFileControlData();

					break;

				case 2:
					tabControl.SelectedIndex = 1;
					InitSlideJumpControlData();

					break;

				case 1:
					tabControl.SelectedIndex = 1;
					InitShowJumpControlData();

					break;

				case 3:
					tabControl.SelectedIndex = 1;
					InitCustomShowControlData((int)Set.GetUInt((int)ItemId.IDC_CustomShowIndex));

					break;

				case 7:
					if (Set.GetUInt((int)ItemId.IDC_IsEmail) == 1)
					{
						tabControl.SelectedIndex = 3;
						return;
					}

					tabControl.SelectedIndex = 2;
					break;
			}
		}

		/**
		@brief		다른 파일 링크에 따른 초기화
		@date		2012.02.13
		@return		없음
		*/
		private void InitPresControlData()
		{
			// PPT 는 PresentationName 값에서 경로 추출
			if (Set.ItemExist((int)ItemId.IDC_PresentationName) == true)
			{
				// Selects the existing-file option and puts the stored presentation path into the
				// file combo.
				var selectEditBox = Find("IDC_ExistingFile", true) as ISelectEditable;
				if (selectEditBox != null)
				{
					selectEditBox.SelectedIndex = 0;
				}

				// 파일이름 설정
				InitFileControl(Set.GetString((int)ItemId.IDC_PresentationName));
			}
		}

		/**
		@brief		다른 파일 링크에 따른 초기화
		@date		2012.02.13
		@return		없음
		*/
		private void InitFileControlData()
		{
			// 선택
			if (Set.ItemExist((int)ItemId.IDC_FileNameEdit) == true)
			{
				// Same as the presentation case, but the path comes from the FileNameEdit item.
				var selectEditBox = Find("IDC_ExistingFile", true) as ISelectEditable;
				if (selectEditBox != null)
				{
					selectEditBox.SelectedIndex = 0;
				}

				InitFileControl(Set.GetString((int)ItemId.IDC_FileNameEdit));
			}
		}

		/**
		@brief		파일명 리스트 초기화
		@date		2012.02.13
		@return		없음
		*/
		private void InitFileControl(string fileFullPathName)
		{
			// Selects the path in the file combo, inserting it at the top if it is not listed.
			// Unlike FileExplorer_Commanding, this does not apply the 9-entry cap or save the
			// recent list.
			var comboBox = Find("IDC_FileNameEdit", true) as Combo;
			if (comboBox == null)
			{
				return;
			}

			if (string.IsNullOrEmpty(fileFullPathName))
			{
				return;
			}

			int index = comboBox.GetItemIndex(fileFullPathName);
			if (index == -1)
			{
				comboBox.InsertItem(0, new Data(fileFullPathName, null, null));
				index = 0;
			}

			comboBox.SelectedIndex = index;
		}

		/**
		@brief		슬라이드 변경에 대한 하이퍼링크에 대한 초기화
		@date		2012.02.13
		@return		없음
		*/
		private void InitSlideJumpControlData()
		{
			// Finds the page by the stored slide GUID, expands the slide list and focuses that
			// slide's item. Nothing happens when the GUID has no page (-1) or the list has no item
			// at that index.
			var slideTreeView = Find("IDC_SlideTitleList", true) as TreeViewItem;
			if (slideTreeView == null)
			{
				return;
			}

			var frame = HslApp.Instance.Current;
			if (frame != null)
			{
				// This GUID is the one OnOK saves for a slide link, so an edited link finds its
				// slide again even if page order changed.
				int pageIndex = frame.GetSlidePageIndex(Set.GetString((int)ItemId.IDC_SlideJumpID));
				if (pageIndex == -1)
				{
					return;
				}

				var item = slideTreeView.GetAt(pageIndex);
				if (item == null)
				{
					return;
				}

				slideTreeView.IsExpanded = true;
				item.Focus();
				DrawPreviewSlide(pageIndex);
			}
		}

		/**
		@brief		슬라이드 컨트롤에 따른 초기화
		@date		2012.02.13
		@return		없음
		*/
		private void InitShowJumpControlData()
		{
			// Maps the stored jump code to a tree item: 2 next, 3 previous, 0 first, 1 last and 5
			// end of show. Any other code leaves the tree untouched.
			int gotopageIndex = -1;
			int jumpType = (int)Set.GetUInt((int)ItemId.IDC_ShowJumpType);

			string itemId = "";

			switch (jumpType)
			{
				case 2:
					itemId = "IDC_NextSlide";
					break;

				case 3:
					itemId = "IDC_PrevSlide";
					break;

				case 0:
					itemId = "IDC_FirstSlide";
					break;

				case 1:
					itemId = "IDC_LastSlide";
					break;

				case 5:
					itemId = "IDC_ShowEnd";
					break;
			}

			if (string.IsNullOrEmpty(itemId))
			{
				return;
			}

			var treeViewItem = Find(itemId, true) as TreeViewItem;
			if (treeViewItem == null)
			{
				return;
			}

			treeViewItem.Focus();
			// The page index stays -1 here, so the preview gets no image; Slide_Commanding draws a
			// real page only when the user selects an item.
			DrawPreviewSlide(gotopageIndex);
		}

		/**
		@brief		사용자쇼 컨트롤에 따른 초기화
		@date		2012.02.13
		@return		없음
		*/
		private void InitCustomShowControlData(int customShowIndex)
		{
			// Turns the stored custom-show index back into its name and focuses the child with
			// that caption, the reverse of OnOK's lookup.
			var customTreeView = Find("IDC_CustomShowList", true) as TreeViewItem;
			if (customTreeView == null)
			{
				return;
			}

			var frame = HslApp.Instance.Current;
			if (frame != null)
			{
				string customShowName = frame.GetCustomShowsName(customShowIndex);
				if (customShowName == null)
				{
					return;
				}

				var item = customTreeView.GetChildItem(customShowName);
				if (item == null)
				{
					return;
				}

				customTreeView.IsExpanded = true;
				item.Focus();

				int gotopageIndex = -1;
				// The preview is asked for page -1, which GetPageImage answers with no image.
				DrawPreviewSlide(gotopageIndex);

			}
		}

		/**
		@brief		필요한 부분 리소스 리로딩
		@date		2012.11.12
		@return		없음
		*/
		private void InitModifyResource()
		{
			//LangID를 확인하여 해당 리소스 로딩
			if (HslApp.Framework.GetCulture() == "ko-KR")
			{
				//"이메일" 부분에 대한 제목 레이블
				var titleLabel = Find("IDC_EmailTitleLabel", true) as Label;
				// Under the ko-KR culture, the email subject label and the remove button get their
				// captions from the string resources.
				if (titleLabel != null)
				{
					titleLabel.Caption = base.Engine.StringManager.GetString("IDS_Title", false);
				}

				var removeBtn = Find("IDC_Remove", true) as Button;
				if (removeBtn != null)
				{
					removeBtn.Caption = Engine.StringManager.GetString("IDS_Remove", false);
				}
			}
		}

		/**
		@brief		Dialog 가 처음 실행될때 컨트롤을 활성화,비활성화 한다. ( 사용자의 입력에 의하여 동작되는 컨트롤은 활성화,비활성화에서 제외>
		@date		2005.12.19
		@return		없음
		*/
		private void EnableCtrl()
		{
			/*
			DisPlay Text Edit Box Control Enable
			*/

			bool IsDisplayText_Enable = false;
			// The display-text edit is enabled only when the enable flag exists and equals 1 and a
			// display text item exists.
			if (Set.ItemExist((int)ItemId.IDC_EnableDisplayTextEdit) == true)
			{
				if (Set.GetUInt((int)ItemId.IDC_EnableDisplayTextEdit) == 1)
				{
					IsDisplayText_Enable = true;
				}
			}

			var displayTextEditBox = (Edit)Find("IDC_DisplayTextEdit", true);
			if (displayTextEditBox != null)
			{
				// The edit accepts at most 255 characters.
				displayTextEditBox.MaxLength = 255;

				// With no display text in Set, a resource message is shown in the edit and the
				// edit is always disabled, whatever the flag says.
				if (Set.ItemExist((int)ItemId.IDC_DisplayTextEdit) == false)
				{
					IsDisplayText_Enable = false;

					displayTextEditBox.Text = HslApp.StringManager.GetString("IDS_DisplayTextMaxLengthMgr", false);
				}

				displayTextEditBox.IsEnabled = IsDisplayText_Enable;
			}

			var tabControl = Find("IDC_ConnectHyperlinkTab", true) as Tab;
			if (tabControl != null)
			{
				// 마지막 선택 정보에 대해 초기화
				var selecteTabItem = tabControl.SelectedTabItem;
				if (selecteTabItem != null && selecteTabItem.Id == "IDC_Tab_Email")
				{
					EnableRemoveBtn();
				}

				EnableOk(tabControl.SelectedIndex);
			}

			// The return-page check starts disabled; only selecting a custom show in
			// Slide_Commanding enables it.
			EnableReturnPage(false);
		}

		private void EnableOkBtn(bool isEnable)
		{
			// Every OK decision in this dialog goes through here. Nothing happens if the layout
			// has no IDC_Ok button.
			var dialogOkButton = Find("IDC_Ok", true) as DialogButton;
			if (dialogOkButton == null)
			{
				return;
			}

			dialogOkButton.IsEnabled = isEnable;
		}

		private void EnableReturnPage(bool isEnable)
		{
			// Toggles only whether the return-page check can be used, not its checked state, which
			// stays bound to Set.
			var returnPageCheck = Find("IDC_Check_ReturnPage", true) as Check;
			if (returnPageCheck == null)
			{
				return;
			}

			returnPageCheck.IsEnabled = isEnable;
		}

		private void EnableRemoveBtn()
		{
			// The remove button is enabled only while a recent email is selected.
			var removeBtn = Find("IDC_Remove", true) as Button;
			if (removeBtn == null)
			{
				return;
			}

			bool isEnable = false;

			var recentEmailListView = Find("IDC_RecentEmailAddressList", true) as List;
			if (recentEmailListView != null)
			{
				if (recentEmailListView.SelectedIndex != -1)
				{
					isEnable = true;
				}
			}

			removeBtn.IsEnabled = isEnable;
		}

		#endregion

		#region EmailControl
		/**
		@brief		Email 에 대한 설명
		@date		2005.12.19
		@return		없음
		*/
		private void OnChangeEmail(Edit emailEdit)
		{
			// Puts mailto: in front of the address unless the text already starts with it, in any
			// case. A shorter text that is still a start of mailto: is left alone.
			bool changeCheck = false;
			if (7 <= emailEdit.Text.Length)
			{
				string strText = emailEdit.Text.Substring(0, 7);
				strText = strText.ToLower();
				if (strText.CompareTo("mailto:") != 0)
				{
					changeCheck = true;
				}
			}
			else
			{
				// For text under 7 characters: mai is a prefix of mailto:, so it stays mai, while
				// b is not and becomes mailto:b. Empty text gives IndexOf 0 and stays empty.
				const string strTemp = "mailto:";
				string compare = emailEdit.Text;
				compare = compare.ToLower();
				if (strTemp.IndexOf(compare) != 0)
				{
					changeCheck = true;
				}
			}

			if (changeCheck == true)
			{
				var stringBuilder = new System.Text.StringBuilder();
				stringBuilder.AppendFormat("{0}{1}", "mailto:", emailEdit.Text);
				emailEdit.Text = stringBuilder.ToString();

				// Moves the caret to the end after the prefix is added, so that typing continues
				// after the user's text.
				emailEdit.Select(emailEdit.Text.Length, 0);
			}
		}

		#endregion

		#region WebControl
		/**
		@brief		Web 어드레스에 대한 설명
		@date		2005.12.19
		@return		없음
		*/
		private void OnChangeWeb(Combo web)
		{
			var rString = web as ITextable;
			if (rString == null)
			{
				return;
			}

			if (rString.Text.Length == 4)
			{
				string strText = rString.Text.Substring(0, 4);
				strText = strText.ToLower();
				if (strText.CompareTo("www.") == 0)
				{
					var stringBuilder = new System.Text.StringBuilder();

					stringBuilder.AppendFormat("{0}{1}", "http://", rString.Text);
					rString.Text = stringBuilder.ToString();

					web.Select(rString.Text.Length, 0);
				}
			}
		}
		#endregion

		#region SlidePage

		/**
		@brief		슬라이드 보여주기 이동 형식에 맞는 페이지 인덱스 얻기
		@date		2012.02.29
		@return		페이지 인덱스
		*/
		private int GetShowJumpGotoPageIndex(HslDef.ShowJumpType showJumpType)
		{
			// Returns the page that a show jump would reach from the working page, or -1 when
			// there is no frame or marker, for EndShow, or for next or previous when the working
			// page is not a slide page.
			int gotoPageIndex = -1;

			var pHslFrame = HslApp.Instance.Current;
			if (pHslFrame == null)
			{
				return gotoPageIndex;
			}


			var pWorkMarker = pHslFrame.GetMarker();
			if (pWorkMarker == null)
			{
				return gotoPageIndex;
			}

			int pageId = pWorkMarker.GetWorkingPageIndex();

			// Next and Previous move only within slide pages, while First and Last are computed
			// whatever the working page's type.
			HslDef.HslSlideType workSlideType = pHslFrame.GetWorkPageSlideType();

			//---- 슬라이드 영역일 경우만 처리 ----
			bool bWorkSlideType = (workSlideType == HslDef.HslSlideType.HslSlidePage);

			switch (showJumpType)
			{
				case HslDef.ShowJumpType.ShowJumpType_NextSlide:
				{
					if (bWorkSlideType == true)
					{
						int totalPage = pWorkMarker.GetPageCount((int)workSlideType);

						// Next is clamped to the last page: on page 4 of 5 it stays 4, and on page
						// 2 it gives 3.
						if (pageId == totalPage - 1)
						{
							gotoPageIndex = totalPage - 1;
						}
						else
						{
							gotoPageIndex = pageId + 1;
						}
					}

					break;
				}

				case HslDef.ShowJumpType.ShowJumpType_PreviousSlide:
				{
					if (bWorkSlideType == true)
					{
						// Previous is clamped at 0: page 0 stays 0, and page 3 gives 2.
						if (pageId == 0)
						{
							gotoPageIndex = 0;
						}
						else
						{
							gotoPageIndex = pageId - 1;
						}
					}

					break;
				}

				case HslDef.ShowJumpType.ShowJumpType_FirstSlide:
					gotoPageIndex = 0;
					break;

				case HslDef.ShowJumpType.ShowJumpType_LastSlide:
					// The page count is taken for the working page's slide type, so with zero
					// pages this gives -1.
					gotoPageIndex = pWorkMarker.GetPageCount((int)workSlideType) - 1;
					break;
			}

			return gotoPageIndex;
		}

		#endregion

		#region DrawPreviewSlide
		/**
		@brief		미리보기 화면 그리기
		@date		2011.07.25
		@return		없음
		*/
		private void DrawPreviewSlide(int pageIndex)
		{
			// Registers this dialog as the preview's image source and asks it to repaint for
			// pageIndex. A pageIndex of -1 produces no image through GetPageImage.
			var previewSlide = Find("IDC_PreviewSlide", true) as HslPreviewHyperlinkSlide;
			if (previewSlide != null)
			{
				previewSlide.DrawPreviewIntf = this;
				previewSlide.PageIndex = pageIndex;
				previewSlide.InvalidateVisual();
			}
		}

		#endregion

		#region IHslDrawPreview virtual function

		//---- 슬라이드 비율 반환 (C# -> HShow.dll) ----
		public double GetPageRatio()
		{
			// Returns height divided by width of the slide size, for example 7.5 by 10 giving
			// 0.75. It falls back to 1.0 when there is no frame or image manager.
			double pageRatio = 1.0;

			var pHslFrame = HslApp.Instance.Current;
			if (pHslFrame != null)
			{
				var pImageManager = pHslFrame.GetUIImageManager();
				if (pImageManager != null)
				{
					var pageSize = pHslFrame.GetSlideSize();

					pageRatio = pageSize.Height / pageSize.Width;
				}
			}

			return pageRatio;
		}

		//---- 해당 페이지의 크기만큼 이미지를 반환 (HShow.dll -> C#) ----
		public Image GetPageImage(int pageIndex, double width, double height)
		{
			// Returns null for -1, which several callers pass to show no slide.
			if (pageIndex == -1)
			{
				return null;
			}

			var pHslFrame = HslApp.Instance.Current;
			if (pHslFrame != null)
			{
				var pImageManager = pHslFrame.GetUIImageManager();
				if (pImageManager != null)
				{
					// Width and height are rounded to whole pixels, for example 199.6 to 200. A
					// zero handle from the image manager gives null instead of an image.
					var hbitmap = pImageManager.GetPageThumbnail(pageIndex, (int)Math.Round(width), (int)Math.Round(height), true);
					if (hbitmap != IntPtr.Zero)
					{
						return Image.CreateFromHBitmap(Engine, hbitmap);
					}
				}
			}

			return null;
		}

		#endregion
	}
}

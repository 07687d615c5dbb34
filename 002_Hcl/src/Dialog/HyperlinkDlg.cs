/*
 * Runs a tabbed hyperlink dialog whose tabs cover an existing or new file, a place in the current
 * workbook, a web address and an e-mail address, all read from and written back to the parameter
 * set `Set`. On open, `OnInitDialog` finds the controls, binds some of them to `Set` items keyed
 * by `ItemId`, attaches event handlers, and then loads the incoming link so the tab matching its
 * stored type is shown. While the dialog is open, the handlers fill the display text from whatever
 * the user picks, as long as no display text is stored yet, and each handler enables or disables
 * the OK button for its tab. `OnOK` turns the selected tab into a numeric link type plus a target
 * string in `IDC_URLText`. `UnregisterEvent` mirrors `InitCommanding` so that handlers are
 * detached on dispose.
 */
namespace Hcl.Dialog
{
	using HncParameterSetModule;
	using Hnc.Office.Dlg;

	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Text;
	using System.Windows;
	using System.Windows.Input;
	using System.IO;
	using System.Windows.Controls;

	using Hnc.Controls;
	using Hnc.Controls.Views;
	using Hnc.Controls.Widgets;
	using Hnc.Office.Util;

	using Button = Hnc.Controls.Widgets.Button;

	internal class HyperlinkDlg : HclParameterSetDlg
	{
		/// <summary>
		/// Only one set is declared; `Main` has the value 0.
		/// </summary>
		public enum SetId
		{
			Main,
		};

		/// <summary>
		/// Item keys used to read and write `Set`; the numbering starts at `IDC_HyperlinkType` = 0,
		/// because `None` takes -1.
		/// </summary>
		public enum ItemId
		{
			None = -1,

			IDC_HyperlinkType,

			IDC_DisplayText,
			IDC_EnableDisplayText,

			IDC_ToolTipText,

			// file or web tab
			IDC_NewDocumentPath,
			IDC_EditNewDocumentNow,

			IDC_URLText,

			// Current File tab
			IDC_CurrentSheetName,
			IDC_SheetNameList,
			IDC_DefinedNameList,
		}

		/// <summary>
		/// Runs at most once because of the `disposed` flag; handlers and fields are released
		/// before the base class disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposed)
				return;

			if (disposing)
			{
				UnregisterEvent();

				toolTipText = null;

				if (newDocumentPath != null)
				{
					newDocumentPath.Dispose();
					newDocumentPath = null;
				}
			}

			base.Dispose(disposing);

			disposed = true;
		}


		/// <summary>
		/// Detaches each handler that `InitCommanding` attached and clears the matching fields.
		/// Controls that are not kept in fields are looked up again by name, and a missing control
		/// is skipped, so this is a no-op for anything that was never wired.
		/// </summary>
		protected void UnregisterEvent()
		{
			Tab tabControl = Find("IDC_ConnectHyperlinkTab") as Tab;

			if (tabControl != null)
			{
				tabControl.Commanding -= new EventHandler(Tab_Commanding);
			}

			if (displayText != null)
			{
				(displayText as Edit).TextChanged -= new TextChangedEventHandler(displayText_TextChanged);
				displayText = null;
			}

			// File tab.
			if (selectedFileType != null)
			{
				selectedFileType.Commanding -= new EventHandler(selectedFileType_Commanding);
				selectedFileType = null;
			}

			if (existingFile != null)
			{
				existingFile.Commanding -= new EventHandler(existingFile_Commanding);

				existingFile.RemoveAll();

				existingFile.Dispose();
				existingFile = null;
			}

			Button fileBrowsingBtn = Find("IDC_FileBrowse") as Button;

			if (fileBrowsingBtn != null)
			{
				fileBrowsingBtn.Commanding -= new EventHandler(FileExplorer_Commanding);
			}

			Combo existingFileName = Find("IDC_ExistingFile") as Combo;

			if (existingFileName != null)
			{
				existingFileName.TextChanged -= new TextChangedEventHandler(FileName_TextChanged);
				existingFileName.RemoveAll();
			}

			Button folderBrowsingBtn = Find("IDC_FolderBrowse") as Button;

			if (folderBrowsingBtn != null)
			{
				folderBrowsingBtn.Commanding -= new EventHandler(folderBrowser_Commanding);
			}

			Button newFileBrowsingBtn = Find("IDC_NewFileBrowse") as Button;

			if (newFileBrowsingBtn != null)
			{
				newFileBrowsingBtn.Commanding -= new EventHandler(newFileExplorer_Commanding);
			}

			// Current File Tab.
			if (referenceCellType != null)
			{
				(referenceCellType as Radio).Commanding -= new EventHandler(referenceCellType_Commanding);
				referenceCellType = null;
			}

			if (referenceCell != null)
			{
				(referenceCell as Edit).TextChanged -= new TextChangedEventHandler(ReferenceCell_TextChanged);
				referenceCell = null;
			}

			if (sheetOrDefinedNameList != null)
			{
				sheetOrDefinedNameList.Commanding -= new EventHandler(SheetOrDefinedNameList_Commanding);

				sheetOrDefinedNameList.RemoveAll();
				sheetOrDefinedNameList.Dispose();
				sheetOrDefinedNameList = null;
			}

			// URL Tab.
			if (webAddress != null)
			{
				webAddress.TextChanged -= new TextChangedEventHandler(WebAddress_TextChanged);

				webAddress.RemoveAll();
				webAddress.Dispose();
				webAddress = null;
			}

			Button explorerBtn = Find("IDC_OpenExplorer") as Button;

			if (explorerBtn != null)
			{
				explorerBtn.Commanding -= new EventHandler(Explorer_Commanding);
			}


			// Bookmark Tab

			Bookmark bookmark = Find("IDC_ExplorerBookmarkTree") as Bookmark;
			if (bookmark != null)
				bookmark.Commanding -= new EventHandler(Bookmark_Commanding);


			if (emailAddress != null)
			{
				(emailAddress as Edit).PreviewKeyDown -= new KeyEventHandler(EmailAddress_PreviewKeyDown);
				(emailAddress as Edit).TextChanged -= new TextChangedEventHandler(EmailAddress_TextChanged);
				emailAddress = null;
			}

			if (emailTitle != null)
			{
				(emailTitle as Edit).TextChanged -= new TextChangedEventHandler(EmailTitle_TextChanged);
				emailTitle = null;
			}

			if (recentEmailList != null)
			{
				recentEmailList.Commanding -= new EventHandler(RecentEmailList_Commanding);

				recentEmailList.RemoveAll();
				recentEmailList.Dispose();
				recentEmailList = null;
			}

			if (removeEmailListItem != null)
			{
				removeEmailListItem.Commanding -= new EventHandler(removeEmailListItem_Commanding);
				removeEmailListItem.Dispose();
				removeEmailListItem = null;
			}
		}

		#region Dialog

		/// <summary>
		/// Set once `Dispose` has run; any later call returns at once.
		/// </summary>
		bool disposed = false;

		ITextEditable displayText;
		ITextEditable toolTipText;

		ISelectEditable selectedFileType;

		Combo existingFile;
		Edit newDocumentPath;

		ITextEditable referenceCell;
		Hnc.Controls.Widgets.List sheetOrDefinedNameList;
		ISelectable referenceCellType;

		Combo webAddress;

		ITextEditable emailAddress;
		ITextEditable emailTitle;
		Hnc.Controls.Widgets.List recentEmailList;

		Hnc.Controls.Widgets.Button removeEmailListItem;

		/// <summary>
		/// Set once the user has removed or typed over the `mailto:` prefix; while it is true,
		/// `OnChangeEmail` stops adding the prefix back.
		/// </summary>
		bool userEditedMailto = false;
		/// <summary>
		/// True when the display text holds user-typed content; while it is true,
		/// `EmailAddress_TextChanged` stops overwriting the display text with the address.
		/// </summary>
		bool userEditedDisplayText = false;

		/// <summary>
		/// Cleared by `InitHyperlinkControl` when a display text came in with the link; after that,
		/// `WebAddress_TextChanged` no longer mirrors the typed address into the display text.
		/// </summary>
		bool isSelectedCellEmpty = true;

		public HyperlinkDlg(Hnc.Controls.Engine engine)
			: base(engine, "hcell_hyperlink_dlg.xml")
		{
		}

		private const string mailtoString = "mailto:";

		/// <summary>
		/// The order matters here. `InitCtrl` fills the control fields that `SetupBinder` and
		/// `InitCommanding` depend on. `InitHyperlinkControl` runs after the handlers are attached,
		/// so the values it loads can fire them.
		/// </summary>
		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			InitCtrl();
			SetupBinder();
			InitCommanding();

			InitHyperlinkControl();

			EnableCtrl();

			// Handlers fired while the link was being loaded can set these flags, for example when
			// the display text is written; they are reset so that the user starts from a clean
			// state.
			userEditedMailto = false;
			userEditedDisplayText = false;
		}

		/// <summary>
		/// Maps the selected tab to a link type and a target. File maps to 5 for an existing file
		/// or 7 for a new document, Current File to 2, URL to 1 and E-Mail to 3. Type 1 is the
		/// fallback when no branch changes it.
		/// </summary>
		protected override void OnOK()
		{
			Tab tabControl = Find("IDC_ConnectHyperlinkTab") as Tab;

			// Without the tab control no link can be built, so the dialog is cancelled instead.
			if (tabControl == null)
			{
				this.OnCancel();
				return;
			}

			int hyperlinkType = 1;

			switch (tabControl.SelectedIndex)
			{
				case 0:			// File tab
					if (selectedFileType.SelectedIndex == 0)
					{
						hyperlinkType = 5;

						if (existingFile != null && existingFile.GetSelectedItem() != null)
						{
							string strFilePath = existingFile.GetSelectedItem().Caption;
							if (!string.IsNullOrEmpty(strFilePath))
								Set.SetString((int)ItemId.IDC_URLText, strFilePath);
						}
					}
					else if (selectedFileType.SelectedIndex == 1)
					{
						hyperlinkType = 7;

						// An empty new-document path returns without calling `base.OnOK`, so the
						// dialog stays open.
						if (string.IsNullOrEmpty(newDocumentPath.Text))
							return;

						Set.SetString((int)ItemId.IDC_NewDocumentPath, newDocumentPath.Text);
					}
					break;

				case 1:			// Current File tab
					hyperlinkType = 2;

					// Produces a reference such as "Sheet1!B2", or an empty string when nothing is
					// selected; in that case `IDC_URLText` keeps its incoming value.
					string strRange = MakeSheetRange();

					if (!string.IsNullOrEmpty(strRange))
						Set.SetString((int)ItemId.IDC_URLText, strRange);
					break;

				case 2:			// URL tab.
					if (webAddress != null)
					{
						hyperlinkType = 1;

						// An empty address returns without closing the dialog.
						if (string.IsNullOrEmpty(webAddress.Text))
							return;

						Set.SetString((int)ItemId.IDC_URLText, webAddress.Text);

						if (Engine.RecentManager != null)
							((Engine.RecentManager as OfficeRecentManager)).AddWebAddress(webAddress.Text);
					}
					break;

				case 3:			// E-Mail Tab
					if (emailAddress != null && emailTitle != null && !string.IsNullOrEmpty(emailAddress.Text))
					{
						hyperlinkType = 3;

						// Builds address plus subject, e.g. "mailto:a@b" with title "Hi" gives
						// "mailto:a@b?subject=Hi". This form is what `RecentEmailList_Commanding`
						// and `InitEMailTabControl` later split apart again.
						string email_Address = emailAddress.Text + "?subject=" + emailTitle.Text;

						if (string.IsNullOrEmpty(email_Address))
							return;

						Set.SetString((int)ItemId.IDC_URLText, email_Address);

						if (Engine.RecentManager != null)
							((Engine.RecentManager as OfficeRecentManager)).AddEmailAddress(email_Address);
					}
					break;
			}

			// The type is written last, whatever tab was active; only the early returns above skip
			// it, along with `base.OnOK`.
			Set.SetUInt((int)ItemId.IDC_HyperlinkType, 5, (int)hyperlinkType);
			base.OnOK();
		}

		#region Dialog Command
		/// <summary>
		/// When the file type switches, the display text is pre-filled from the existing-file combo
		/// (index 0) or the new-document path (index 1), but only while the stored display text in
		/// `Set` is empty.
		/// </summary>
		private void selectedFileType_Commanding(object sender, EventArgs e)
		{
			if (selectedFileType.SelectedIndex == 0 && displayText != null)
			{
				if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
					displayText.Text = (String)existingFile.Text;
			}

			if (selectedFileType.SelectedIndex == 1 && displayText != null)
			{
				if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
					displayText.Text = (String)newDocumentPath.Text;
			}
		}

		/// <summary>
		/// Opens the hyperlink file picker. On success, the picked file becomes the display text if
		/// none is stored yet, is selected in the existing-file combo (inserted at the top when it
		/// is not already listed), and is added to the recent-file list.
		/// </summary>
		private void FileExplorer_Commanding(object sender, EventArgs e)
		{
			if (existingFile == null)
				return;

			HclFileDialogManager.HclFileDialogInfo fileDialogInfo = null;
			bool fileDialogResult = HclFileDialogManager.Instance.OnPopupDialog(out fileDialogInfo, Marker, GetHandle(), HclFileDialogManager.Type.OpenHyperlink, 0);

			if (fileDialogResult)
			{
				if (fileDialogInfo == null)
					return;

				if (string.IsNullOrEmpty(fileDialogInfo.FileName))
					return;

				if (displayText != null)
				{
					if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
						displayText.Text = (String)fileDialogInfo.FileName;
				}

				EnableOkBtn(true);

				if (existingFile != null)
				{
					int index = existingFile.GetItemIndex(fileDialogInfo.FileName);

					if (index == -1)
					{
						existingFile.InsertItem(0, new Data(fileDialogInfo.FileName, null, null));
						index = 0;
					}

					existingFile.SelectedIndex = index;
				}

				if (Engine.RecentManager != null)
				{
					(Engine.RecentManager as OfficeRecentManager).AddExistingFilePath(fileDialogInfo.FileName);
				}
			}
		}

		/// <summary>
		/// Same flow as `FileExplorer_Commanding`, but for a folder; the chosen path is also
		/// written to `IDC_URLText` straight away. The dialog is disposed whichever button closed
		/// it.
		/// </summary>
		private void folderBrowser_Commanding(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog();

			if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (displayText != null)
				{
					if (!string.IsNullOrEmpty(folderBrowser.SelectedPath))
					{
						if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
							displayText.Text = (String)folderBrowser.SelectedPath;
					}
				}

				Set.SetString((int)ItemId.IDC_URLText, folderBrowser.SelectedPath);

				EnableOkBtn(true);

				if (existingFile != null)
				{
					int index = existingFile.GetItemIndex(folderBrowser.SelectedPath);

					if (index == -1)
					{
						existingFile.InsertItem(0, new Data(folderBrowser.SelectedPath, null, null));
						index = 0;
					}

					existingFile.SelectedIndex = index;
				}

				if (Engine.RecentManager != null)
				{
					(Engine.RecentManager as OfficeRecentManager).AddExistingFilePath(folderBrowser.SelectedPath);
				}
			}

			folderBrowser.Dispose();
			folderBrowser = null;
		}

		/// <summary>
		/// Opens a save-style dialog titled from the string table and limited to the filter built
		/// from `aFormatList`. The chosen name goes into `newDocumentPath`, and into the display
		/// text when none is stored.
		/// </summary>
		private void newFileExplorer_Commanding(object sender, EventArgs e)
		{
			HclFileDialogManager.HclFileDialogInfo fileDialogInfo = null;

			string szTitle = HclDlgApp.StringManager.GetString("IDS_CreateNewDocument");

			int[] aFormatList = new int[] { 100 };
			string szFilterList = HclAppModule.HclUtilProxy.GetSaveFilter(aFormatList);

			int nFilterIndex = DocProxy.GetCurrentSaveFilterIndex(aFormatList);
			bool fileDialogResult = HclFileDialogManager.Instance.OnPopupDialog(Marker, out fileDialogInfo, GetHandle(), false, szFilterList, nFilterIndex, szTitle);

			if (fileDialogResult)
			{
				if (fileDialogInfo == null || string.IsNullOrEmpty(fileDialogInfo.FileName))
					return;

				if (newDocumentPath != null)
					newDocumentPath.Text = (String)fileDialogInfo.FileName;

				if (displayText != null)
				{
					if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
						displayText.Text = (String)fileDialogInfo.FileName;
				}

				EnableOkBtn(true);
			}
		}

		private void Tab_Commanding(object sender, System.EventArgs e)
		{
			Tab tabControl = sender as Tab;

			if (tabControl == null)
				return;

			// Clears the display-text box on a tab switch only while the stored display text is
			// empty, so that a value the caller supplied survives tab changes.
			if (displayText != null)
			{
				if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
					displayText.Text = string.Empty;
			}

			EnableOk(tabControl.SelectedIndex);
		}

		/// <summary>
		/// Re-applies the tab's display-text pre-fill and then decides OK for that tab. It is
		/// called with the new tab index on a tab switch and with index 1 by the Current File
		/// handlers.
		/// </summary>
		private void EnableOk(int selectedIndex)
		{
			switch (selectedIndex)
			{
				case 0:		// File
					{
						if (selectedFileType.SelectedIndex == 0)
						{
							if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
								displayText.Text = (String)existingFile.Text;
						}

						if (selectedFileType.SelectedIndex == 1)
						{
							if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
								displayText.Text = (String)newDocumentPath.Text;
						}

						// OK requires the existing-file text or the new-document path to be
						// non-empty, depending on the chosen file type.
						if ((selectedFileType.SelectedIndex == 0 && existingFile.Text.Length <= 0) || (selectedFileType.SelectedIndex == 1 && newDocumentPath.Text.Length <= 0))
							EnableOkBtn(false);
						else
							EnableOkBtn(true);

						break;
					}
				case 1:		// Current File
					{
						if (sheetOrDefinedNameList.SelectedItem != null && !string.IsNullOrEmpty(sheetOrDefinedNameList.SelectedItem.Caption))
						{
							// In worksheet mode the display text becomes "sheet!cell", e.g.
							// "Sheet1!A1", but only when the box is empty. In defined-name mode
							// the name overwrites the box unconditionally.
							if (referenceCellType.SelectedIndex == 0)
							{
								string strSetInString = string.Empty;
								strSetInString = sheetOrDefinedNameList.SelectedItem.Caption;
								strSetInString += "!";
								strSetInString += referenceCell.Text;

								if (displayText.Text == string.Empty)
									displayText.Text = strSetInString;
							}
							else if (referenceCellType.SelectedIndex == 1)
							{
								displayText.Text = sheetOrDefinedNameList.SelectedItem.Caption;
							}
						}

						if (referenceCellType != null && referenceCell != null && sheetOrDefinedNameList != null)
						{
							// Worksheet mode needs both a non-blank cell reference and a selected
							// sheet before OK is enabled; defined-name mode needs only a selected
							// name.
							if (referenceCellType.SelectedIndex == 0)
							{
								if (!string.IsNullOrWhiteSpace(referenceCell.Text) && sheetOrDefinedNameList.SelectedIndex != -1)
									EnableOkBtn(true);
								else
									EnableOkBtn(false);
							}
							else
							{
								if (sheetOrDefinedNameList.SelectedIndex != -1)
									EnableOkBtn(true);
								else
									EnableOkBtn(false);
							}
						}

						break;
					}

				case 2:		// URL
					{
						if (displayText != null)
						{
							// The web address is copied into the display text only when the
							// address is non-empty and no display text is stored.
							if (!string.IsNullOrEmpty(webAddress.Text) && Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
								displayText.Text = (String)webAddress.Text;
						}

						if (string.IsNullOrWhiteSpace(webAddress.Text))
							EnableOkBtn(false);
						else
							EnableOkBtn(true);

						break;
					}

				case 3:		// E-Mail
					{
						if (emailAddress == null) return;

						if (displayText != null)
						{
							if (!string.IsNullOrEmpty(emailAddress.Text) && Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
								displayText.Text = (String)emailAddress.Text;
						}

						if (string.IsNullOrWhiteSpace(emailAddress.Text))
							EnableOkBtn(false);
						else
							EnableOkBtn(true);

						break;
					}
			}
		}

		/// <summary>
		/// Attached to the existing-file combo's text; OK is enabled as long as the text is not
		/// blank.
		/// </summary>
		private void FileName_TextChanged(object sender, RoutedEventArgs e)
		{
			ITextable iText = sender as ITextable;
			if (iText == null)
				return;

			if (string.IsNullOrWhiteSpace(iText.Text))
				EnableOkBtn(false);
			else
				EnableOkBtn(true);
		}

		int nSelReference = 0;			/// Worksheet or DefinedName ComboBox combo중 WorkSheet를 선택했는지 DefinedName를 선택했는지 체크 

		/// <summary>
		/// Rebuilds the list only when the reference type has actually changed, comparing against
		/// `nSelReference`; repeated clicks on the same option skip the refresh but still re-check
		/// OK.
		/// </summary>
		private void referenceCellType_Commanding(object sender, EventArgs e)
		{
			if (referenceCellType != null)
			{
				if (nSelReference == referenceCellType.SelectedIndex)
					return;

				nSelReference = referenceCellType.SelectedIndex;
				RefreshSheetOrDefinedNameList();
			}

			EnableOk(1);
		}

		/// <summary>
		/// Copies the typed cell reference into the display text while none is stored, then
		/// re-checks OK for the Current File tab.
		/// </summary>
		private void ReferenceCell_TextChanged(object sender, TextChangedEventArgs e)
		{
			if (displayText != null)
			{
				if (!string.IsNullOrEmpty(referenceCell.Text) && Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
					displayText.Text = (String)referenceCell.Text;
			}

			EnableOk(1);
		}

		private void SheetOrDefinedNameList_Commanding(object sender, EventArgs e)
		{
			EnableOk(1);
		}

		/// <summary>
		/// Reads `EditingText` rather than `Text`, so the display text follows what is being typed
		/// in the combo's edit part. Mirroring stops once the link was opened with its own display
		/// text.
		/// </summary>
		private void WebAddress_TextChanged(object sender, RoutedEventArgs e)
		{
			Combo combo = sender as Combo;

			if (combo == null)
				return;

			if (displayText != null && isSelectedCellEmpty)
				displayText.Text = combo.EditingText;

			if (string.IsNullOrWhiteSpace(combo.EditingText))
				EnableOkBtn(false);
			else
				EnableOkBtn(true);

			OnChangeWeb(combo);
		}

		private void Explorer_Commanding(object sender, EventArgs e)
		{
			if (webAddress == null)
				return;

			if (webAddress.Text.Length == 0)
			{
				Process.Start("http://www.officehome.example");
				return;
			}

			if (webAddress.Text.Contains("http://") || webAddress.Text.Contains("https://"))
				Process.Start(webAddress.Text);
			else
				Process.Start("http://" + webAddress.Text);
		}

		/// <summary>
		/// Copies the chosen bookmark's URL into `IDC_URLText` (only when that item exists in
		/// `Set`), into the web address combo, and into the display text when none is stored.
		/// </summary>
		private void Bookmark_Commanding(object sender, EventArgs e)
		{
			Bookmark bookmark = sender as Bookmark;

			if (bookmark == null)
				return;

			BookmarkItem bookmarkItem = bookmark.SelectedItem as BookmarkItem;

			if (string.IsNullOrEmpty(bookmarkItem.Url))
				return;

			if (Set.ItemExist((int)ItemId.IDC_URLText) == true)
				Set.SetString((int)ItemId.IDC_URLText, bookmarkItem.Url);

			if (webAddress != null)
				webAddress.Text = bookmarkItem.Url;

			if (displayText != null)
			{
				if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
					displayText.Text = (String)bookmarkItem.Url;
			}

			EnableOkBtn(true);
		}

		/// <summary>
		/// Lets Backspace or Delete at the start of the box strip the whole `mailto:` prefix in one
		/// go. Backspace at caret 7 or less removes 7 characters; Delete at caret below 7 removes
		/// 6. The key event is not marked handled, so the key's own edit still follows.
		/// </summary>
		private void EmailAddress_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			Edit editBox = sender as Edit;

			if (editBox == null)
				return;

			if ((e.Key == Key.Back && editBox.CaretIndex <= mailtoString.Length) ||
				(e.Key == Key.Delete && editBox.CaretIndex < mailtoString.Length))
			{
				if (editBox.Text.Length >= mailtoString.Length)
				{
					// mailto: 라고 보기는 mailto: 를 확인한다.
					String strCompare = editBox.Text.Substring(0, mailtoString.Length);

					// The comparison is case-sensitive here, while `OnChangeEmail` lower-cases
					// before comparing.
					if (strCompare.Equals(mailtoString) == true)
					{
						int nRemoveLen = (e.Key == Key.Back) ? (mailtoString.Length) : (mailtoString.Length - 1);
						String strResult = editBox.Text;
						strResult = strResult.Remove(0, nRemoveLen);

						editBox.Text = strResult;

						// Display Text도!!
						displayText.Text = strResult;
						userEditedDisplayText = false;

						// Stops `OnChangeEmail` from adding the prefix back right after the user
						// removed it.
						userEditedMailto = true;
					}
				}
			}

			// Emptying the box re-arms the automatic prefix for the next typed character.
			if (editBox.Text.Length == 0)
				userEditedMailto = false;
		}

		/// <summary>
		/// Updates OK and lets `OnChangeEmail` add the `mailto:` prefix. Then, unless the user has
		/// typed their own display text, it copies the resulting address (prefix included) into the
		/// display text.
		/// </summary>
		private void EmailAddress_TextChanged(object sender, RoutedEventArgs e)
		{
			Edit editBox = sender as Edit;

			if (editBox == null)
				return;

			if (emailTitle == null)
				return;

			if (string.IsNullOrWhiteSpace(editBox.Text))
				EnableOkBtn(false);
			else
				EnableOkBtn(true);

			OnChangeEmail(editBox);

			if (displayText != null && editBox != null && userEditedDisplayText == false)
			{
				displayText.Text = (String)editBox.Text;
				userEditedDisplayText = false;
			}
		}

		private void EmailTitle_TextChanged(object sender, RoutedEventArgs e)
		{
			Edit editBox = sender as Edit;

			if (editBox == null)
				return;

			if (emailAddress == null)
				return;
		}

		/// <summary>
		/// Splits a recent entry back into its parts: "mailto:a@b?subject=Hi" gives the address
		/// "mailto:a@b" (cut at the last '?') and the title "Hi" (after the last '=').
		/// </summary>
		private void RecentEmailList_Commanding(object sender, EventArgs e)
		{
			if (recentEmailList != null && recentEmailList.SelectedIndex != -1)
			{
				if (emailAddress != null && emailTitle != null)
				{
					string strMail = recentEmailList.SelectedItem.Caption;

					if (string.IsNullOrEmpty(strMail))
						return;

					emailAddress.Text = strMail.Remove(strMail.LastIndexOf("?"), strMail.Length - strMail.LastIndexOf("?"));
					emailTitle.Text = strMail.Remove(0, strMail.LastIndexOf("=") + 1);

					if (displayText != null && Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
						displayText.Text = strMail;

					EnableOkBtn(true);

					removeEmailListItem.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Removes the selected entry from the stored recent list and from the list control. The
		/// Remove button then stays enabled only if a selection is left. Finally the address, title
		/// and display text are cleared and focus goes back to the address box.
		/// </summary>
		private void removeEmailListItem_Commanding(object sender, EventArgs e)
		{
			if (recentEmailList == null)
				return;

			if (recentEmailList.SelectedIndex == -1)
				return;

			if (Engine.RecentManager != null && recentEmailList.SelectedIndex != -1 && !string.IsNullOrEmpty(recentEmailList.SelectedItem.Caption))
			{
				(Engine.RecentManager as OfficeRecentManager).RemoveEmailAddressFromXml(recentEmailList.SelectedItem.Caption);
			}

			recentEmailList.RemoveItemAt(recentEmailList.SelectedIndex);

			if (removeEmailListItem != null)
				removeEmailListItem.IsEnabled = (recentEmailList.SelectedIndex == -1) ? (false) : (true);

			if (displayText != null && emailAddress != null && emailTitle != null)
			{
				displayText.Text = string.Empty;
				emailAddress.Text = string.Empty;
				(emailAddress as Edit).Focus();
				emailTitle.Text = string.Empty;
			}
		}

		private void existingFile_Commanding(object sender, EventArgs e)
		{
			if (displayText != null)
			{
				if (Set.GetString((int)ItemId.IDC_DisplayText).Length <= 0)
					displayText.Text = (String)existingFile.GetSelectedItem().Caption;
			}
		}

		/// <summary>
		/// An empty box clears `userEditedDisplayText`; any other text sets it. This includes text
		/// written by the handlers themselves, not only text the user types.
		/// </summary>
		private void displayText_TextChanged(object sender, RoutedEventArgs e)
		{
			if (displayText.Text == string.Empty)
			{
				userEditedDisplayText = false;
				return;
			}

			userEditedDisplayText = true;
		}
		#endregion

		#endregion

		/// <summary>
		/// Each Init method looks up its tab's controls and stores them in fields; `SetupBinder`
		/// and `InitCommanding` depend on them afterwards.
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
		/// Two-way binds the display text, tooltip, new-document path and the edit-now check box to
		/// their `Set` items. `newDocumentPath` is bound only because `InitFileTab` already found
		/// it.
		/// </summary>
		private void SetupBinder()
		{
			displayText = Find("IDC_DisplayText") as ITextEditable;
			if (displayText != null)
				Binder.BindEdit(displayText, Set, (int)ItemId.IDC_DisplayText);

			toolTipText = Find("IDC_ToolTipText") as ITextEditable;
			if (toolTipText != null)
				Binder.BindEdit(toolTipText, Set, (int)ItemId.IDC_ToolTipText);

			if (newDocumentPath != null)
				Binder.BindEdit(newDocumentPath, Set, (int)ItemId.IDC_NewDocumentPath);

			ICheckable editNewDocNowBtn = Find("IDC_EditNewDocumentNow") as ICheckable;
			if (editNewDocNowBtn != null)
				Binder.BindCheck(editNewDocNowBtn, Set, (int)ItemId.IDC_EditNewDocumentNow);
		}

		/// <summary>
		/// `emailTitle` and `removeEmailListItem` are first looked up here rather than in
		/// `InitCtrl`. The Remove button starts disabled until a recent address is picked.
		/// </summary>
		private void InitCommanding()
		{
			Tab tabControl = Find("IDC_ConnectHyperlinkTab") as Tab;

			if (tabControl != null)
			{
				tabControl.Commanding += new EventHandler(Tab_Commanding);
			}

			if (displayText != null)
			{
				(displayText as Edit).TextChanged += new TextChangedEventHandler(displayText_TextChanged);
			}

			// File tab
			if (selectedFileType != null)
			{
				selectedFileType.Commanding += new EventHandler(selectedFileType_Commanding);
			}

			if (existingFile != null)
			{
				existingFile.Commanding += new EventHandler(existingFile_Commanding);
			}

			Button fileBrowsingBtn = Find("IDC_FileBrowse") as Button;

			if (fileBrowsingBtn != null)
			{
				fileBrowsingBtn.Commanding += new EventHandler(FileExplorer_Commanding);
			}

			Combo existingFileName = Find("IDC_ExistingFile") as Combo;

			if (existingFileName != null)
			{
				existingFileName.TextChanged += new TextChangedEventHandler(FileName_TextChanged);
			}

			Button folderBrowsingBtn = Find("IDC_FolderBrowse") as Button;

			if (folderBrowsingBtn != null)
			{
				folderBrowsingBtn.Commanding += new EventHandler(folderBrowser_Commanding);
			}

			Button newFileBrowsingBtn = Find("IDC_NewFileBrowse") as Button;

			if (newFileBrowsingBtn != null)
			{
				newFileBrowsingBtn.Commanding += new EventHandler(newFileExplorer_Commanding);
			}

			// Current File Tab.
			if (referenceCellType != null)
			{
				(referenceCellType as Radio).Commanding += new EventHandler(referenceCellType_Commanding);
			}

			if (referenceCell != null)
			{
				(referenceCell as Edit).TextChanged += new TextChangedEventHandler(ReferenceCell_TextChanged);
			}

			if (sheetOrDefinedNameList != null)
			{
				sheetOrDefinedNameList.Commanding += new EventHandler(SheetOrDefinedNameList_Commanding);
			}


			// URL Tab.
			if (webAddress != null)
			{
				webAddress.TextChanged += new TextChangedEventHandler(WebAddress_TextChanged);
			}

			Button explorerBtn = Find("IDC_OpenExplorer") as Button;

			if (explorerBtn != null)
			{
				explorerBtn.Commanding += new EventHandler(Explorer_Commanding);
			}


			// Bookmark Tab.
			Bookmark bookmark = Find("IDC_ExplorerBookmarkTree") as Bookmark;
			if (bookmark != null)
				bookmark.Commanding += new EventHandler(Bookmark_Commanding);


			if (emailAddress != null)
			{
				(emailAddress as Edit).PreviewKeyDown += new KeyEventHandler(EmailAddress_PreviewKeyDown);
				(emailAddress as Edit).TextChanged += new TextChangedEventHandler(EmailAddress_TextChanged);
			}

			emailTitle = Find("IDC_EmailTitle") as ITextEditable;

			if (emailTitle != null)
				(emailTitle as Edit).TextChanged += new TextChangedEventHandler(EmailTitle_TextChanged);

			if (recentEmailList != null)
				recentEmailList.Commanding += new EventHandler(RecentEmailList_Commanding);

			removeEmailListItem = Find("IDC_Remove") as Button;

			if (removeEmailListItem != null)
			{
				removeEmailListItem.IsEnabled = false;
				removeEmailListItem.Commanding += new EventHandler(removeEmailListItem_Commanding);
			}
		}

		/// <summary>
		/// Selects the existing-file option and fills the combo from the recent-file list. The list
		/// is reversed before adding, so the combo shows it in the opposite order from the one the
		/// manager returns.
		/// </summary>
		private void InitFileTab()
		{
			selectedFileType = Find("IDC_SelectedFileType") as ISelectEditable;
			if (selectedFileType != null)
			{
				selectedFileType.SelectedIndex = 0;
			}


			existingFile = Find("IDC_ExistingFile") as Combo;

			List<String> existingFileList = null;
			if (Engine.RecentManager != null)
			{
				existingFileList = (Engine.RecentManager as OfficeRecentManager).GetExistingFileList();
			}

			if (existingFile != null && existingFileList != null)
			{
				if (0 < existingFileList.Count)
				{
					existingFileList.Reverse();

					foreach (string recentPath in existingFileList)
					{
						existingFile.AddItem(new Data(recentPath, null, null));
					}
				}
			}


			newDocumentPath = Find("IDC_NewDocumentPath") as Edit;
		}

		/// <summary>
		/// Clears the list and refills it from either the sheet-name array or the defined-name
		/// array in `Set`, depending on the reference type. When `name` matches an entry, that
		/// entry is selected; otherwise index 0 is selected. With duplicate entries the last match
		/// wins.
		/// </summary>
		private void RefreshSheetOrDefinedNameList(String name = null)
		{
			if (referenceCellType != null && sheetOrDefinedNameList != null)
			{
				sheetOrDefinedNameList.RemoveAll();

				int index = 0;

				if (referenceCellType.SelectedIndex == 0)	// WorkSheet
				{
					// A cell reference only makes sense for a sheet, so the cell box is enabled in
					// worksheet mode and disabled for defined names.
					if (referenceCell != null)
						referenceCell.IsEnabled = true;

					if (Set.ItemExist((int)ItemId.IDC_SheetNameList) == true)
					{
						HncParameterArray sheetNameList = Set.GetItemArray((int)ItemId.IDC_SheetNameList);

						if (sheetNameList != null)
						{
							int nCount = sheetNameList.GetCount();

							for (int i = 0; i < nCount; ++i)
							{
								string szItem = sheetNameList.GetString(i);
								sheetOrDefinedNameList.AddItem(new Data(szItem, null, null));

								if (name != null)
								{
									if (szItem.CompareTo(name) == 0)
										index = i;
								}
							}
						}
					}
				}
				else		// Defined Name
				{
					if (referenceCell != null)
						referenceCell.IsEnabled = false;

					if (Set.ItemExist((int)ItemId.IDC_DefinedNameList) == true)
					{
						HncParameterArray definedNameList = Set.GetItemArray((int)ItemId.IDC_DefinedNameList);

						if (definedNameList != null)
						{
							int nCount = definedNameList.GetCount();

							for (int i = 0; i < nCount; ++i)
							{
								string szItem = definedNameList.GetString(i);
								sheetOrDefinedNameList.AddItem(new Data(szItem, null, null));

								if (name != null)
								{
									if (szItem.CompareTo(name) == 0)
										index = i;
								}
							}
						}
					}
				}

				if (sheetOrDefinedNameList.ItemsCount > 0)
				{
					sheetOrDefinedNameList.SelectedIndex = index;
				}
			}
		}

		/// <summary>
		/// Defaults to cell "A1" in worksheet mode, then fills the list. The fields must be
		/// assigned before `RefreshSheetOrDefinedNameList`, which returns early if they are null.
		/// </summary>
		private void InitCurrentDocTab()
		{
			referenceCell = Find("IDC_ReferenceCellEdit") as ITextEditable;
			if (referenceCell != null)
				referenceCell.Text = (String)"A1";

			sheetOrDefinedNameList = Find("IDC_SheetOrDefinedNameList") as Hnc.Controls.Widgets.List;
			if (sheetOrDefinedNameList != null)
				sheetOrDefinedNameList.SelectedIndex = 1;

			referenceCellType = Find("IDC_ReferenceCellType") as ISelectable;
			if (referenceCellType != null)
				referenceCellType.SelectedIndex = 0;

			RefreshSheetOrDefinedNameList();
		}

		private void InitRecentWeb()
		{
			webAddress = Find("IDC_WebAddress") as Combo;

			List<String> webAddressList = null;
			if (Engine.RecentManager != null)
			{
				webAddressList = (Engine.RecentManager as OfficeRecentManager).GetWebAddressList();
			}

			if (webAddress != null && webAddressList != null)
			{
				if (0 < webAddressList.Count)
				{
					webAddressList.Reverse();

					foreach (string webAdd in webAddressList)
					{
						webAddress.AddItem(new Data(webAdd, null, null));
					}
				}
			}
		}

		private void InitBookmark()
		{
		}

		private void InitRecentEmail()
		{
			emailAddress = Find("IDC_EmailAddress") as Edit;

			recentEmailList = Find("IDC_RecentEmailAddressList") as Hnc.Controls.Widgets.List;

			List<String> recentEmailAddressList = null;
			if (Engine.RecentManager != null)
			{
				recentEmailAddressList = (Engine.RecentManager as OfficeRecentManager).GetEmailAddressList();
			}

			if (recentEmailList != null && recentEmailAddressList != null)
			{
				if (0 < recentEmailAddressList.Count)
				{
					recentEmailAddressList.Reverse();

					foreach (string strEmail in recentEmailAddressList)
					{
						recentEmailList.AddItem(new Data(strEmail, null, null));
					}
				}
			}
		}

		/// <summary>
		/// Loads the incoming link into the dialog. An incoming display text is cut to its first
		/// non-empty line, e.g. "Total\r\n42" becomes "Total". The stored type then chooses the
		/// tab: 5 File, 2 Current File, 1 URL, 3 or 4 E-Mail. Any other type leaves OK disabled.
		/// </summary>
		private void InitHyperlinkControl()
		{
			Tab tabControl = Find("IDC_ConnectHyperlinkTab") as Tab;

			if (tabControl == null)
				return;

			if (displayText != null && Set.ItemExist((int)ItemId.IDC_DisplayText))
			{
				string strRange = Set.GetString((int)ItemId.IDC_DisplayText);

				if (!string.IsNullOrEmpty(strRange))
				{
					string[] strArray = strRange.Split(new String[] { "\n", "\r\n" }, System.StringSplitOptions.RemoveEmptyEntries);
					displayText.Text = strArray[0].ToString();
					isSelectedCellEmpty = false;
				}
			}

			int nHyperlinkMode = (int)Set.GetUInt((int)ItemId.IDC_HyperlinkType);
			switch (nHyperlinkMode)
			{
				case 5:					//  File
					tabControl.SelectedIndex = 0;
					InitFileTabControl();
					break;

				case 2:					//  Current File
					tabControl.SelectedIndex = 1;
					InitCurrentDocTabControl();
					break;

				case 1:					//  URL
					tabControl.SelectedIndex = 2;
					InitURLTabControl();
					break;

				case 3:					//  E-Mail Address
				case 4:
					tabControl.SelectedIndex = 3;
					InitEMailTabControl();
					break;

				default:
					EnableOkBtn(false);
					return;
			}

			EnableOkBtn(true);
		}

		/// <summary>
		/// Selects the incoming target in the existing-file combo, inserting it at the top when
		/// `FindString` returns -1.
		/// </summary>
		private void InitFileTabControl()
		{
			if (existingFile != null && Set.ItemExist((int)ItemId.IDC_URLText))
			{
				string strRange = Set.GetString((int)ItemId.IDC_URLText);
				int nIndex = existingFile.FindString(strRange);

				if (nIndex != -1)
				{
					existingFile.SelectedIndex = nIndex;
				}
				else
				{
					existingFile.InsertItem(0, new Data(strRange, null, null));
					existingFile.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Returns true and selects the list row for the first sheet whose name matches exactly.
		/// The row index matches the array index because the list was filled in worksheet mode from
		/// the same array.
		/// </summary>
		private bool ChoiceSheetList(String lpszSheetName)
		{
			if (Set.ItemExist((int) ItemId.IDC_SheetNameList) == true)
			{
				HncParameterArray sheetNameList = Set.GetItemArray((int)ItemId.IDC_SheetNameList);
				int nCount = sheetNameList.GetCount();

				for (int i = 0; i < nCount; i++)
				{
					if (string.Compare(lpszSheetName, sheetNameList.GetString(i)) == 0)
					{
						if (sheetOrDefinedNameList != null)
						{
							sheetOrDefinedNameList.SelectedIndex = (int)i;
						}

						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Splits the incoming target at the first '!': "Sheet1!B2" gives the sheet "Sheet1" and
		/// the reference "B2". Without a '!', both parts are the whole string. A name that is not a
		/// known sheet is treated as a defined name: the list is refilled to select it and the cell
		/// box is reset to "A1".
		/// </summary>
		private void InitCurrentDocTabControl()
		{
			if (sheetOrDefinedNameList != null && referenceCellType != null)
			{
				if (Set.ItemExist((int)ItemId.IDC_URLText) == true)
				{
					String szRange = Set.GetString((int)ItemId.IDC_URLText);

					String szSheet = (szRange.IndexOf("!") > 0) ? (szRange.Substring(0, szRange.IndexOf("!"))) : (szRange);
					String szReference = szRange.Substring(szRange.IndexOf("!") + 1, szRange.Length - szRange.IndexOf("!") - 1);

					if (ChoiceSheetList(szSheet) == true)
					{
						referenceCellType.SelectedIndex = 0;		// Sheet 참조
					}
					else
					{
						referenceCellType.SelectedIndex = 1;		// Defined Name 참조
						RefreshSheetOrDefinedNameList(szSheet);
					}

					if (referenceCell.Text != null)
					{
						if (referenceCellType.SelectedIndex == 1)
						{
							referenceCell.Text = "A1";
						}
						else
						{
							referenceCell.Text = szReference;
						}

					}
				}
			}
		}

		/// <summary>
		/// Unlike the file combo, a missing URL is appended at the end, and its index is looked up
		/// again before selecting it.
		/// </summary>
		private void InitURLTabControl()
		{
			if (webAddress != null && Set.ItemExist((int)ItemId.IDC_URLText))
			{
				string strUrl = Set.GetString((int)ItemId.IDC_URLText);
				int nIndex = webAddress.FindString(strUrl);

				if (nIndex == -1)
				{
					webAddress.AddItem(new Data(strUrl, null, null));
					nIndex = webAddress.FindString(strUrl);
				}

				webAddress.SelectedIndex = nIndex;
			}
		}

		/// <summary>
		/// Splits at the first '?' into address and query, and takes the title after the first '='
		/// in the query. With no '?', the title is empty because `IndexOf` returns -1 and
		/// `Substring(0)` of an empty string stays empty.
		/// </summary>
		private void InitEMailTabControl()
		{
			if (Set.ItemExist((int)ItemId.IDC_URLText))
			{
				string strRange = Set.GetString((int)ItemId.IDC_URLText);

				if (!String.IsNullOrEmpty(strRange))
				{
					string strEmailAdd = strRange;
					string strEmailTitle = string.Empty;

					// 들어온 값이 email address 만 있는 경우도 있으니까...  ? 로 구분해서 뒤에가 없으면 앞에것이 이메일 주소가 되어야만 되겠쥬.  
					// 제목 등이 ? 로 구분되어 들어오면 뒤에 str 과 앞에 str 을 나누어 생각한다.
					int nPos = strRange.IndexOf('?');

					if (nPos >= 0)
					{
						strEmailAdd = strRange.Substring(0, nPos);
						strEmailTitle = strRange.Substring(nPos + 1);
					}

					if (emailAddress != null)
						emailAddress.Text = strEmailAdd;

					String strTitle = strEmailTitle.Substring(strEmailTitle.IndexOf('=') + 1);

					if (emailTitle != null)
						emailTitle.Text = strTitle;
				}
			}
		}

		/// <summary>
		/// The display-text box is disabled only when `IDC_EnableDisplayText` exists and equals 1.
		/// </summary>
		private void EnableCtrl()
		{
			bool nEnable = true;

			if ((Set.ItemExist((int)ItemId.IDC_EnableDisplayText) && Set.GetUInt((int)ItemId.IDC_EnableDisplayText) == 1))
				nEnable = false;


			if (displayText != null)
			{
				(displayText as Edit).IsEnabled = nEnable;
			}
		}

		/// <summary>
		/// Looks up the OK button on each call; if it is missing, nothing happens.
		/// </summary>
		private void EnableOkBtn(bool isEnable)
		{
			DialogButton btn = Find("IDC_Ok") as DialogButton;

			if (btn == null)
				return;

			btn.IsEnabled = isEnable;
		}

		/// <summary>
		/// Puts `mailto:` in front of typed text that does not already begin with it. At 7 or more
		/// characters, a case-insensitive mismatch counts as input unless the caret is inside the
		/// first 7 characters, which also turns the automatic prefix off. Shorter text counts only
		/// when it is not the start of "mailto:", so typing "ma" is left alone, "a" becomes
		/// "mailto:a", and an empty box is untouched.
		/// </summary>
		private void OnChangeEmail(Edit emailEdit)
		{
			bool bInputMail = false;
			bool bInputReceiverName = false;
			if (emailEdit.Text.Length >= mailtoString.Length)
			{
				String strCheck = emailEdit.Text.Substring(0, mailtoString.Length);
				strCheck = strCheck.ToLower();
				if (strCheck.CompareTo(mailtoString) != 0)
				{
					bInputMail = true;
					if (emailEdit.CaretIndex < mailtoString.Length)
					{
						bInputReceiverName = true;
						userEditedMailto = true;
					}
				}
			}
			else
			{
				string strInput = emailEdit.Text;
				strInput = strInput.ToLower();

				if (mailtoString.IndexOf(strInput) != 0)
				{
					bInputMail = true;
				}
			}

			if (bInputMail == true && userEditedMailto == false && bInputReceiverName == false)
			{
				StringBuilder sbEmail = new StringBuilder();

				sbEmail.AppendFormat("{0}{1}", mailtoString, emailEdit.Text);

				emailEdit.Text = sbEmail.ToString();

				// Moves the caret to the end so that typing continues after the inserted prefix.
				emailEdit.Select(emailEdit.Text.Length, 0);
			}
		}

		private void OnChangeWeb(Combo web)
		{
			ITextable myTextBox = web as ITextable;

			if (myTextBox == null)
				return;

			if (myTextBox.Text.Length == 4)
			{
				string strCompare = myTextBox.Text.Substring(0, 4);
				strCompare = strCompare.ToLower();
				if (strCompare.CompareTo("www.") == 0)
				{
					StringBuilder sbWeb = new StringBuilder();

					sbWeb.AppendFormat("{0}{1}", "http://", (String)myTextBox.Text);

					myTextBox.Text = (String)sbWeb.ToString();

					web.Select(myTextBox.Text.Length, 0);
				}
			}
		}

		/// <summary>
		/// Returns the selected sheet or name, and in worksheet mode adds "!" and the cell, e.g.
		/// "Sheet1" and "B2" give "Sheet1!B2". With no selection it returns an empty string.
		/// </summary>
		private string MakeSheetRange()
		{
			String szRange = "";

			if (sheetOrDefinedNameList != null && referenceCellType != null)
			{
				if (sheetOrDefinedNameList.SelectedIndex != -1)
				{
					szRange = sheetOrDefinedNameList.SelectedItem.Caption;

					if (referenceCellType.SelectedIndex == 0)	// WorkSheet
					{
						if (referenceCell != null)
						{
							szRange += "!";
							szRange += (String)referenceCell.Text;
						}
					}
				}
			}

			return szRange;
		}
	}
}

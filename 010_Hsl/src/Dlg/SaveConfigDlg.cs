/*
 * Shows save settings held in a parameter set: backup file and folder, password and temp-folder
 * flags, master-slide cleanup, default save format, timed and idle autosave, and embedded fonts.
 * On opening it binds each control found in the layout to its set item, records the save format in
 * force, enables or disables dependent controls from their checkboxes, and hooks handlers that
 * repeat that enabling when a checkbox changes. The browse and default buttons write the backup
 * folder into both the edit box and the set. On OK, a changed format resets the save dialog's
 * filter and suggested file name before the base class finishes.
 */
using HslAppModule;
using System;
using System.Text;
using System.IO;
using HncParameterSetModule;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Office.Dlg;
using XAML = System.Windows;

namespace Hsl.Dlg
{
	internal sealed class SaveConfigDlg : ParameterSetDlg
	{
		/// <summary>
		/// Each value is the index of an item in the parameter set and is cast to int for every
		/// Get, Set and Bind call; controls are looked up by string names that mostly match these
		/// members.
		/// </summary>
		public enum ItemId
		{
			IDC_MakeBackupFile = 0,
			IDC_MakeBackupSavePath = 1,
			IDC_MakeBackupBrowser = 2,
			IDC_MakeBackupDefault = 3,
			IDC_SetPasswordSave = 4,
			IDC_NotifySaveTempFolder = 5,
			IDC_CleanMasterSlide = 6,
			IDC_SaveFileFormatCombo = 7,
			IDC_CheckAutoSaveTempFile = 8,
			IDC_AutoSaveTempFile = 9,
			IDC_CheckAutoSaveTempFileIdle = 10,
			IDC_AutoSaveTempFileIdle = 11,
			IDC_EmbeddedFontSaveEnable = 12,
			IDC_EmbeddedFontSave = 13,
		};

		public enum SetId { Main };

		/// <summary>
		/// Format read from the set when the dialog opens; it stays -1 until InitControl runs, and
		/// OnOK compares the set's current value with it to tell whether the user changed the
		/// format.
		/// </summary>
		private int SaveFormatIndex { get; set; }


		public SaveConfigDlg(Engine engine)
			: base(engine, "hshow_save_config_dlg.xml")
		{
			SaveFormatIndex = -1;
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			// Binding runs before InitControl, which reads the checkboxes' checked states to
			// decide which dependent controls to enable.
			SetupBinder();
			InitControl();
			InitCommanding();

		}

        protected override void OnOK()
        {			
			// The format the combo has stored in the set, cast from unsigned; for example, opening
			// with PPT and picking PPTX makes the values differ and triggers the filter reset,
			// while picking PPT again skips it.
			int currentFormat = (int)Set.GetUInt((int)ItemId.IDC_SaveFileFormatCombo);
			if (SaveFormatIndex != currentFormat)
			{
				HslFrame frame =  HslApp.Instance.Current;
				// With no current frame the method returns here, skipping both the filter reset
				// and base.OnOK.
				if (frame == null) return;

				string fileName = Path.GetFileNameWithoutExtension(frame.GetDocumentPath());
				// An empty document path gives an empty name, so the localized default
				// presentation name is used instead.
				if (fileName.Length == 0)
					fileName = HslApp.StringManager.GetString("IDS_Presentation1");

				// Starts from the PPTX type string, so any format other than PPT or SLD, PPTX
				// included, ends up with it.
				string extension = HslApp.StringManager.GetString("IDS_PPTXFileType");
				if (currentFormat == (int)ZVersion.PPTX)
				{
					extension = HslApp.StringManager.GetString("IDS_PPTXFileType");
				}
				else if (currentFormat == (int)ZVersion.PPT)
				{
					extension = HslApp.StringManager.GetString("IDS_PPTFileType");
				}
				else if (currentFormat == (int)ZVersion.SLD)
				{
					extension = HslApp.StringManager.GetString("IDS_SlideFileType");
				}
				else
				{
					extension = HslApp.StringManager.GetString("IDS_PPTXFileType");
				}
				// Path.ChangeExtension replaces whatever extension the name already has with the
				// chosen type string; the format number goes along so the manager can pick the
				// matching filter.
				HslFileDialogManager.Instance.ResetSaveFilter(currentFormat, Path.ChangeExtension(fileName, extension));
			}

            base.OnOK();
        }

		private void MakeBackupCheck_Commanding(object sender, EventArgs e)
		{
			EnableBackupButtons();
		}
		private void AutoSaveCheck_Commanding(object sender, EventArgs e)
		{
			EnableAutoSaveButtons();
		}
		private void AutoSaveIdleCheck_Commanding(object sender, EventArgs e)
		{
			EnableIdleSaveButtons();
		}
		/// <summary>
		/// Opens a Windows Forms folder picker without a new-folder button; only on OK is the
		/// chosen folder written to the path edit and to the set.
		/// </summary>
		private void SaveBrowserButton_Commanding(object sender, EventArgs e)
		{
			System.Windows.Forms.FolderBrowserDialog folderDlg = new System.Windows.Forms.FolderBrowserDialog();
			folderDlg.ShowNewFolderButton = false;
			if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Edit savePathEdit = Find("IDC_MakeBackupSavePath", true) as Edit;
				if (savePathEdit != null)
				{
					savePathEdit.Text = folderDlg.SelectedPath;
					Set.SetString((int)ItemId.IDC_MakeBackupSavePath, savePathEdit.Text);
				}
			}
		}
		/// <summary>
		/// Clears the backup folder in both the edit box and the set.
		/// </summary>
		private void BasisButton_Commanding(object sender, EventArgs e)
		{
			Edit savePathEdit = Find("IDC_MakeBackupSavePath", true) as Edit;
			if(savePathEdit != null)
			{
				savePathEdit.Text = "";
				Set.SetString((int)ItemId.IDC_MakeBackupSavePath, savePathEdit.Text);
			}
		}
		/// <summary>
		/// The backup checkbox governs its label, the path edit and both the browse and default
		/// buttons.
		/// </summary>
		private void EnableBackupButtons()
		{
			string[] subIds = new string[]{ "IDC_MakeBackupLabel", "IDC_MakeBackupSavePath",
			"IDC_MakeBackupBrowser", "IDC_MakeBackupDefault"};
			EnableButtons("IDC_MakeBackupFile", subIds);
		}
		private void EnableAutoSaveButtons()
		{
			string[] subIds = new string[] { "IDC_AutoSaveTempFile" };
			EnableButtons("IDC_CheckAutoSaveTempFile", subIds);
		}
		private void EnableIdleSaveButtons()
		{
			string[] subIds = new string[] { "IDC_AutoSaveTempFileIdle" };
			EnableButtons("IDC_CheckAutoSaveTempFileIdle", subIds);
		}
		/// <summary>
		/// A missing checkbox leaves the sub controls untouched; an indeterminate (null) state
		/// counts as unchecked and disables them; sub controls absent from the layout are skipped.
		/// </summary>
		private void EnableButtons(string checkId, params string[] subCtrlIds)
		{
			bool isEnable = false;
			Check check = this.Find(checkId, true) as Check;
			if (check == null) return;
			if (check.IsChecked.HasValue)
				isEnable = check.IsChecked.Value;

			foreach (string subCtrlId in subCtrlIds)
			{
				Hnc.Controls.Views.View subButton = this.Find(subCtrlId, true) as Hnc.Controls.Views.View;
				if (subButton != null)
					subButton.IsEnabled = isEnable;
			}
		}

		/// <summary>
		/// Saves the format now in the set for OnOK's comparison, then sets the backup group and
		/// the format combo from their checkboxes.
		/// </summary>
		private void InitControl()
		{
			SaveFormatIndex = (int)Set.GetUInt((int)ItemId.IDC_SaveFileFormatCombo);
			EnableButtons("IDC_MakeBackupFile", new string[]{ "IDC_MakeBackupLabel", "IDC_MakeBackupSavePath",
			"IDC_MakeBackupBrowser", "IDC_MakeBackupDefault"});
			
			// The IDC_SaveFileFormat checkbox has no ItemId member and is not bound; it only
			// enables the format combo.
			EnableButtons("IDC_SaveFileFormat", new string[] { "IDC_SaveFileFormatCombo"});

		}

		/// <summary>
		/// Each control is bound only if found in the layout, so a layout missing one simply leaves
		/// that set item unbound.
		/// </summary>
		private void SetupBinder()
		{
			ICheckable makeCheck = this.Find("IDC_MakeBackupFile", true) as ICheckable;
			if (makeCheck != null)
				Binder.BindCheck(makeCheck, Set, (int)ItemId.IDC_MakeBackupFile);

			ITextable saveText = this.Find("IDC_MakeBackupSavePath", true) as ITextable;
			if (saveText != null)
				Binder.BindText(saveText, Set, (int)ItemId.IDC_MakeBackupSavePath);

			ICheckable passSaveCheck = this.Find("IDC_SetPasswordSave", true) as ICheckable;
			if (passSaveCheck != null)
				Binder.BindCheck(passSaveCheck, Set, (int)ItemId.IDC_SetPasswordSave);

			ICheckable tempFolderCheck = this.Find("IDC_NotifySaveTempFolder", true) as ICheckable;
			if (tempFolderCheck != null)
				Binder.BindCheck(tempFolderCheck, Set, (int)ItemId.IDC_NotifySaveTempFolder);

			ICheckable cleanSlideCheck = this.Find("IDC_CleanMasterSlide", true) as ICheckable;
			if (cleanSlideCheck != null)
				Binder.BindCheck(cleanSlideCheck, Set, (int)ItemId.IDC_CleanMasterSlide);

			ISelectEditable formatSelect = this.Find("IDC_SaveFileFormatCombo", true) as ISelectEditable;
			if (formatSelect != null)
				Binder.BindSelect(formatSelect, Set, (int)ItemId.IDC_SaveFileFormatCombo, 9);

			ICheckable embeddedDlgCheck = this.Find("IDC_EmbeddedFontSaveEnable", true) as ICheckable;
			if (embeddedDlgCheck != null)
				Binder.BindCheck(embeddedDlgCheck, Set, (int)ItemId.IDC_EmbeddedFontSaveEnable);

			ICheckable embeddedCheck = this.Find("IDC_EmbeddedFontSave", true) as ICheckable;
			if (embeddedCheck != null)
				Binder.BindCheck(embeddedCheck, Set, (int)ItemId.IDC_EmbeddedFontSave);

			ICheckable saveTempCheck = this.Find("IDC_CheckAutoSaveTempFile", true) as ICheckable;
			if (saveTempCheck != null)
				Binder.BindCheck(saveTempCheck, Set, (int)ItemId.IDC_CheckAutoSaveTempFile);

			INumberEditable saveTempEdit = this.Find("IDC_AutoSaveTempFile", true) as INumberEditable;
			if (saveTempEdit != null)
				Binder.BindNumberEdit(saveTempEdit, Set, (int)ItemId.IDC_AutoSaveTempFile, 8);

			ICheckable idleSaveTempCheck = this.Find("IDC_CheckAutoSaveTempFileIdle", true) as ICheckable;
			if (idleSaveTempCheck != null)
				Binder.BindCheck(idleSaveTempCheck, Set, (int)ItemId.IDC_CheckAutoSaveTempFileIdle);

			INumberEditable idleSaveTempEdit = this.Find("IDC_AutoSaveTempFileIdle", true) as INumberEditable;
			if (idleSaveTempEdit != null)
				Binder.BindNumberEdit(idleSaveTempEdit, Set, (int)ItemId.IDC_AutoSaveTempFileIdle, 8);
			
		}
		/// <summary>
		/// The three checkboxes rerun their enable routine on each toggle; the browse and default
		/// buttons edit the backup path.
		/// </summary>
		private void InitCommanding()
		{
			Check makeCheck = this.Find("IDC_MakeBackupFile", true) as Check;
			if (makeCheck != null)
			{
				makeCheck.Commanding += new EventHandler(MakeBackupCheck_Commanding);
			}
			Check autoSaveCheck = this.Find("IDC_CheckAutoSaveTempFile", true) as Check;
			if (autoSaveCheck != null)
			{
				autoSaveCheck.Commanding += new EventHandler(AutoSaveCheck_Commanding);
			}
			Check autoSaveIdleCheck = this.Find("IDC_CheckAutoSaveTempFileIdle", true) as Check;
			if (autoSaveIdleCheck != null)
			{
				autoSaveIdleCheck.Commanding += new EventHandler(AutoSaveIdleCheck_Commanding);
			}

			Button saveBrowserButton = this.Find("IDC_MakeBackupBrowser", true) as Button;
			if (saveBrowserButton != null)
			{
				saveBrowserButton.Commanding += new EventHandler(SaveBrowserButton_Commanding);
			}
			Button basisButton = this.Find("IDC_MakeBackupDefault", true) as Button;
			if (basisButton != null)
			{
				basisButton.Commanding += new EventHandler(BasisButton_Commanding);
			}
		}
	}
}

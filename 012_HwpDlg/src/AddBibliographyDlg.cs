namespace Hwp.Dlg
{
	using System;
	using Hnc.Controls;
	using Hnc.Controls.Widgets;
	using Hnc.Office.Dlg;
	using HncParameterSetModule;

	/// <summary>
	/// Adds or edits one bibliography record. The fields are read from Set when the dialog opens and written
	/// back on OK; the authors are edited in AddBibliographyNameDlg on a copy of the record's names, which OK
	/// writes back. A new record gets its own guid on OK. A tag that another record already uses is refused
	/// and the dialog stays open.
	/// </summary>
	internal sealed class AddBibliographyDlg : ParameterSetDlg
	{
		const string authorNameType = "Author";

		/// <summary>
		/// Edit controls and the record items they show.
		/// </summary>
		static readonly string[] fieldIds = { "IDC_BIB_TITLE", "IDC_BIB_YEAR", "IDC_BIB_TAG", "IDC_BIB_WEBSITE", "IDC_BIB_PAGES", "IDC_BIB_INSTITUTION", "IDC_BIB_PUBLISHER", "IDC_BIB_PUBLISHED" };
		static readonly lsPARAM[] fieldItems = { lsPARAM.lsPARAM_title, lsPARAM.lsPARAM_year, lsPARAM.lsPARAM_tag, lsPARAM.lsPARAM_website, lsPARAM.lsPARAM_pages, lsPARAM.lsPARAM_institution, lsPARAM.lsPARAM_publisher, lsPARAM.lsPARAM_published };

		bool editMode;
		string originalTag = "";
		string[] preTagNames = new string[0];
		HncParameterArray authors;

		public AddBibliographyDlg(Engine engine)
			: base(engine, "hwp_add_bibliography_dlg.xml")
		{
		}

		/// <summary>
		/// true edits an existing record, whose own tag then is no clash.
		/// </summary>
		public void InitMode(bool edit)
		{
			editMode = edit;
		}

		public void SetPreTagName(string[] tagNames)
		{
			preTagNames = tagNames;
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();

			for (int i = 0; i < fieldIds.Length; ++i)
			{
				Edit edit = this.Find(fieldIds[i], true) as Edit;
				if (edit != null && Set.ItemExist((int)fieldItems[i]))
					edit.Text = Set.GetString((int)fieldItems[i]);
			}
			if (editMode)
				originalTag = Set.GetString((int)lsPARAM.lsPARAM_tag);

			Button namesButton = this.Find("IDC_BIB_AUTHOR_BTN", true) as Button;
			if (namesButton != null)
				namesButton.Commanding += Authors_Commanding;
		}

		void Authors_Commanding(object sender, EventArgs e)
		{
			// The names dialog changes the sets of the array in place, and the array is the stored record's own
			// (Merge shares it), so it works on copies of them.
			if (authors == null)
			{
				authors = new HncParameterArray(0);
				HncParameterArray names = Set.GetItemArray((int)lsPARAM.lsPARAM_contrib);
				for (int i = 0; names != null && i < names.GetCount(); ++i)
				{
					HncParameterSet name = names.GetItemSet(i);
					HncParameterSet copy = null;
					if (name != null)
					{
						copy = new HncParameterSet();
						name.Clone(copy);
					}
					authors.SetItemSet(i, copy);
				}
			}

			AddBibliographyNameDlg namesDlg = new AddBibliographyNameDlg(this.Engine);
			namesDlg.SettingArray(authors, authorNameType);
			namesDlg.ShowDialog();
			namesDlg.Dispose();
		}

		protected override void OnOK()
		{
			for (int i = 0; i < fieldIds.Length; ++i)
			{
				Edit edit = this.Find(fieldIds[i], true) as Edit;
				if (edit != null)
					Set.SetString((int)fieldItems[i], edit.Text);
			}

			string tag = Set.GetString((int)lsPARAM.lsPARAM_tag);
			if (tag.Length == 0 || (tag != originalTag && Array.IndexOf(preTagNames, tag) >= 0))
			{
				this.Engine.Framework.WarningMessageUsingKey("IDS_BibTagDuplicate");
				return;
			}
			if (authors != null)
				Set.SetItemArray((int)lsPARAM.lsPARAM_contrib, authors);
			if (!editMode)
				Set.SetString((int)lsPARAM.lsPARAM_guid, Guid.NewGuid().ToString("B"));
			base.OnOK();
		}

		private enum lsPARAM
		{
			lsPARAM_contrib = 16388,
			lsPARAM_guid = 16389,
			lsPARAM_tag = 16393,
			lsPARAM_year = 16394,
			lsPARAM_title = 16395,
			lsPARAM_website = 16398,
			lsPARAM_pages = 16399,
			lsPARAM_institution = 16400,
			lsPARAM_publisher = 16417,
			lsPARAM_published = 16422
		}
	}
}

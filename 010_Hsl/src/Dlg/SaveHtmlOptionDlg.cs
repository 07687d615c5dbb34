/*
 * Lets the user choose which pages to save as web pages: target index 2 takes a typed page range
 * and index 3 a custom show picked from titles the set supplies. On open it copies those titles
 * from the set, fills the combo (disabling the custom radio when there are none), sets the enabled
 * state from the stored target, binds controls and hooks target changes to the same enabling
 * logic. On OK with a range selected, the text is parsed and checked against the total page count
 * and written to the set as a page list; bad input shows a warning and returns without base.OnOK.
 */
using System;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using System.Collections.Generic;

namespace Hsl.Dlg
{
	internal class SaveHtmlOptionDlg : ParameterSetDlg
	{
		/// <summary>
		/// None is -1, so IDC_Target starts at 0 and IDC_ConfigTitleArray is 5.
		/// </summary>
		public enum ItemId
		{
			None = -1,
			IDC_Target,
			IDC_Range,
			IDC_Custom,
			IDC_TotalPageCount,
			IDC_PageArray,
			IDC_ConfigTitleArray,
		};

		public enum SetId { Main };

		/// <summary>
		/// The names the save-as-web actor gives the items of this dialog's set. The save type,
		/// current page and excluded pages are carried in the set; the dialog shows none of them.
		/// </summary>
		public enum DlgSet
		{
			PageRangeType = ItemId.IDC_Target,
			PageRange = ItemId.IDC_Range,
			/// <summary>
			/// Starts at 6, right after the last ItemId, so SaveType, CurrentPageIndex (7) and
			/// ExceptPages (8) never share an index with a dialog item.
			/// </summary>
			SaveType = ItemId.IDC_ConfigTitleArray + 1,
			CurrentPageIndex,
			ExceptPages,
		};

		private List<string> m_ConfigTitleList { get; set; }


		public SaveHtmlOptionDlg(Engine engine)
			: base(engine, "hshow_save_web_setting_dlg.xml")
		{
			m_ConfigTitleList = new List<string>();
		}

		protected override void OnInitDialog()
		{
			base.OnInitDialog();
			

			// The title list must be filled before InitControl builds the combo from it.
			MakeConfigTitleList();
			InitControl();
			
			SetupBinder();
			InitCommanding();
		}

		protected override void OnOK()
		{
			int nTarget = (int)Set.GetUInt((int)ItemId.IDC_Target);
			// start - end page
			if (nTarget == 2)
			{
				Edit rangeEdit = this.Find("IDC_Range", true) as Edit;
				if (rangeEdit == null) return;

				int totalPageCount = (int)Set.GetUInt((int)ItemId.IDC_TotalPageCount);
				// SetPageRange writes the page array to the set only when the whole text parses.
				if(!SetPageRange(rangeEdit.Text))
				{
					string errorMsg = HslApp.StringManager.GetString("IDS_ERR_PAGE_RANGE");
					MessageBox.Show(HslApp.ControlEngine, errorMsg, HslApp.ControlEngine.StringManager.AppName, MessageBox.ButtonStyle.Ok, MessageBox.IconStyle.Warning, null);
					return;
				}
			}

			base.OnOK();
		}

		private void InitControl()
		{
			InitTargetControl();
			InitCustomShowCombo();
		}

		private void MakeConfigTitleList()
		{
			HncParameterSetModule.HncParameterArray titleArray = Set.GetItemArray((int)ItemId.IDC_ConfigTitleArray);

			int titleCount = titleArray.GetCount();
			for (int i = 0; i < titleCount; i++)
			{
				string title = titleArray.GetString(i);
				m_ConfigTitleList.Add(title);
			}
		}

		private void InitTargetControl()
		{
			int nTarget = (int)Set.GetUInt((int)ItemId.IDC_Target);
			Edit rangeEdit = this.Find("IDC_Range", true) as Edit;
			if (rangeEdit == null) return;
			Combo customEdit = this.Find("IDC_Custom", true) as Combo;
			if (customEdit == null) return;

			rangeEdit.IsEnabled = false;
			customEdit.IsEnabled = false;
			// start - end page
			if (nTarget == 2)
			{
				rangeEdit.IsEnabled = true;
			}
			// other custom show
			else if (nTarget == 3)
			{
				customEdit.IsEnabled = true;
			}

		}

		/// <summary>
		/// Splits on commas, dropping empty pieces; each piece is a single page or "a-b" split at
		/// its first hyphen and expanded inclusively, so "1-3,5" with 10 pages gives 1,2,3,5.
		/// Duplicates are kept, "5-3" passes validation but adds no pages, and a space such as in
		/// "1, 5" fails the digit check and rejects the whole text.
		/// </summary>
		private bool SetPageRange(string rangeStr)
		{
			// split rangeStr(1-10, 20)
			string[] splitStr = rangeStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			List<int> pageList = new List<int>();

			// Text made only of commas, or empty text, leaves no pieces and is rejected.
			if (splitStr == null || splitStr.Length == 0) return false;

			for (int i = 0; i < splitStr.Length; i++)
			{
				string str = splitStr[i];

				if (str.Contains("-"))
				{
					int index = str.IndexOf("-");
					string preStr = str.Substring(0, index);
					string postStr = str.Substring(index + 1);

					if(!IsValidNumber(preStr) || !IsValidNumber(postStr))
					{
						return false;
					}

					int endPage = Convert.ToInt32(postStr);
					for (int j = Convert.ToInt32(preStr); j <= endPage; j++)
					{
						pageList.Add(j);
					}
				}
				else
				{
					if(!IsValidNumber(str))
					{
						return false;
					}
					pageList.Add(Convert.ToInt32(str));
				}
			}

			HncParameterArray arrayPage = new HncParameterArray(pageList.Count);
			for (int i = 0; i < pageList.Count; i++)
			{
				arrayPage.SetUInt(i, 8, pageList[i]);
			}
			this.Set.SetItemArray((int)ItemId.IDC_PageArray, arrayPage);
			return true;
		}

		/// <summary>
		/// Accepts only a non-empty all-digit string whose value lies from 1 to the set's total
		/// page count; with 10 pages, "0" and "12" are rejected.
		/// </summary>
		private bool IsValidNumber(string splitStr)
		{	
			if (splitStr.Length == 0)
			{
				return false;
			}

			// Valid Number
			for (int j = 0; j < splitStr.Length; j++)
			{
				// Char.IsNumber also accepts non-ASCII digits and numeric symbols, which
				// int.TryParse below rejects.
				if (!Char.IsNumber(splitStr[j]))
				{
					return false;
				}
			}

			// Compare with totalPageCount
			int totalPageCount = (int)Set.GetUInt((int)ItemId.IDC_TotalPageCount);
			// A digit string longer than Int32 allows is rejected as invalid.
			int tempInt;
			if (!int.TryParse(splitStr, out tempInt) || tempInt > totalPageCount || tempInt == 0)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Adds one combo item per title in list order; if the custom radio is missing the combo is
		/// left empty, and with no titles the radio is disabled.
		/// </summary>
		private void InitCustomShowCombo()
		{
			Combo smCustomEdit = this.Find("IDC_Custom", true) as Combo;
			if (smCustomEdit == null) return;

			Radio smCustomRadio = this.Find("IDC_CustomRadio", true) as Radio;
			if (smCustomRadio == null) return;

			int nConfigCount = m_ConfigTitleList.Count;
			if (nConfigCount != 0)
			{
				for (int i = 0; i < nConfigCount; i++)
				{
					string title = m_ConfigTitleList[i];
					Data item = new Data(title, null, null);
					smCustomEdit.AddItem(item);
				}
			}
			else
			{
				smCustomRadio.IsEnabled = false;
			}

		}

		private void SetupBinder()
		{
			ISelectEditable smTarget = this.Find("IDC_Target", true) as ISelectEditable;
			if (smTarget != null)
				Binder.BindSelect(smTarget, Set, (int)ItemId.IDC_Target, 6);

			ITextEditable smRange = this.Find("IDC_Range", true) as ITextEditable;
			if (smRange != null)
				Binder.BindEdit(smRange, Set, (int)ItemId.IDC_Range);

			ISelectEditable smCustom = this.Find("IDC_Custom", true) as ISelectEditable;
			if (smCustom != null)
				Binder.BindSelect(smCustom, Set, (int)ItemId.IDC_Custom, 8);
		}

		private void InitCommanding()
		{
			Radio smTarget = this.Find("IDC_Target", true) as Radio;
			if (smTarget != null)
			{
				smTarget.BindCommanding += new EventHandler(Target_BindCommanding);
			}
		}

		/// <summary>
		/// Same enabling as InitTargetControl, but driven by the radio group's live selection
		/// instead of the stored value: 2 enables the range edit, 3 the custom combo, anything else
		/// neither.
		/// </summary>
		private void Target_BindCommanding(object sender, EventArgs e)
		{
			ISelectable selectCtrol = sender as ISelectable;
			if (selectCtrol == null) return;

			Edit rangeEdit = this.Find("IDC_Range", true) as Edit;
			if (rangeEdit == null) return;
			Combo customEdit = this.Find("IDC_Custom", true) as Combo;
			if (customEdit == null) return;

			rangeEdit.IsEnabled = false;
			customEdit.IsEnabled = false;
			// start - end page
			if (selectCtrol.SelectedIndex == 2)
			{
				rangeEdit.IsEnabled = true;
			}
			// other custom show
			else if (selectCtrol.SelectedIndex == 3)
			{
				customEdit.IsEnabled = true;
			}
		}
	}

}

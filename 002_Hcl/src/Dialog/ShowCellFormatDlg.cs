/*
 * Builds and drives the value-format tab of a cell format dialog. InitValueFormatTabCtrl finds the
 * tab's controls by id, wires their events, parses the incoming format string from base.Set, fills
 * the currency and locale combos and opens the panel for the parsed category. SelectPanel records
 * the chosen category in currentPanel, and every change handler switches on that field to decide
 * which Update…FormatString to call. Each Init…List shows or hides the shared controls, refills
 * its list, then calls its Update…FormatString before UpdateDisplay, because UpdateDisplay renders
 * whatever string is in cellFormat.Format. Each handler also sets cellFormat.Changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Panels;


namespace Hcl.Dialog {

	public partial class ShowCellFormatDlg : HclParameterSetDlg {

		#region SubControl

		/// <summary>
		/// Must run before any handler fires, because it wires the handlers and creates
		/// valFormatNum. Only numListLabel and countryLabel are looked up when the value tab is
		/// missing. Every other field keeps its old value in that case.
		/// </summary>
		private void InitValueFormatTabCtrl() {
			TabItem valueFormatTab = dialogTab.Find("IDC_CellFormat_Value", true) as TabItem;
			numListLabel = Find("IDC_NumberListLabel", true) as Label;

			countryLabel = Find("IDC_CountryLabel", true) as Label;
			if (valueFormatTab != null)
			{
				valueFormatTab.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				categoryList = Find("IDC_ValFormatList", true) as List;
				if (categoryList != null)
				{
					// The category list gets validation, selection and double-click handlers.
					// OnDbClickedList is shared with the minus and date/time lists below.
					categoryList.CheckValid += new System.Windows.RoutedEventHandler(categoryList_CheckValid);
					categoryList.Commanding += new EventHandler(OnSelectCategory);
					categoryList.ItemDoubleClick += new MouseButtonEventHandler(OnDbClickedList);
				}
				fractionPointSpin = Find("IDC_FractionSpin", true) as Spin;
				if (fractionPointSpin != null)
				{
					fractionPointSpin.Commanding += new EventHandler(OnChangeFractionPoint);

				}
				symbolLabel = Find("IDC_SymbolLabel", true) as Label;
				formatStringLabel = Find("IDC_FormatStringLabel", true) as Label;
				symbolCombo = Find("IDC_SymbolCombo", true) as Combo;
				if (symbolCombo != null)
				{
					symbolCombo.Commanding += new EventHandler(OnSelectSymbol);
				}

				commaCheck = Find("IDC_CommaCheck", true) as Check;
				if (commaCheck != null)
				{
					commaCheck.Commanding += new EventHandler(OnCheckThousandUnitComma);
				}

				selCountyCombo = Find("IDC_SelectCountryCombo", true) as Combo;
				if (selCountyCombo != null)
				{
					selCountyCombo.Commanding += new EventHandler(OnChangeLocale);
				}

				minusItemList = Find("IDC_NegativeNumberList", true) as List;
				if (minusItemList != null)
				{
					minusItemList.Commanding += new EventHandler(OnSelChangeMinusList);
					minusItemList.ItemDoubleClick += new MouseButtonEventHandler(OnDbClickedList);
				}

				dateTimeItemList = Find("IDC_DateTimeList", true) as List;
				if (dateTimeItemList != null)
				{
					dateTimeItemList.Commanding += new EventHandler(OnSelChangeDateTimeList);
					dateTimeItemList.ItemDoubleClick += new MouseButtonEventHandler(OnDbClickedList);
				}

				deleteButton = Find("IDC_Delete", true) as Button;
				if (deleteButton != null)
				{
					deleteButton.Commanding += new EventHandler(OnUserDefineDelete);
				}

				userDefineEdit = Find("IDC_UserDefineEdit", true) as Edit;
				if (userDefineEdit != null)
				{
					userDefineEdit.TextChanged += new System.Windows.Controls.TextChangedEventHandler(OnEditUserDefineEdit);
				}

				// A fresh map replaces any earlier one on each call. OnUserDefineDelete reads it
				// by list row and treats the value as a parser type. defaultFractionPoint starts
				// true so SetDefaultFractionPoint may set the spin until the user changes it.
				valFormatNum = new Dictionary<int, ulong>();
				currentPanel = 0;
				defaultFractionPoint = true;

				// IgnoreDonCare is assigned only when both items exist. It becomes true if either
				// one is nonzero.
				if (base.Set.ItemExist(2) && base.Set.ItemExist(3))
					cellFormat.IgnoreDonCare = base.Set.GetInt(2) != 0 || base.Set.GetInt(3) != 0;

				// formatStr stays empty when the item is absent. An empty string later selects the
				// general panel with no category highlighted.
				string formatStr = "";
				if (base.Set.ItemExist(HCSM_SUPERSCRIPT))
					formatStr = base.Set.GetString(HCSM_SUPERSCRIPT);

				// The parse call comes before SymbolIndex, FractionPoint, MinusIndex and
				// CategoryIndex are read below, so those reads see whatever it sets.
				cellFormat.GetParserValueFormat(formatStr);
				cellFormat.Format = formatStr;


				int nCount = cellFormat.GetCurrencyCount();
				int i;

				// Inside this check the spin, comma check and minus list are also used without
				// their own null checks. lastSelMinusIndex receives the same value that is
				// assigned to the minus list's selection.
				if (symbolCombo != null)
				{
					symbolCombo.RemoveAll();
					for (i = 0; i < nCount; ++i)
					{
						Data data = new Data(null, null, null);
						data.Caption = cellFormat.GetCurrencyDescription(i);
						symbolCombo.AddItem(data);
					}

					symbolCombo.SelectedIndex = cellFormat.SymbolIndex;
					fractionPointSpin.Value = (double)(cellFormat.FractionPoint);
					commaCheck.IsChecked = cellFormat.Has1000UnitComma;
					lastSelMinusIndex = minusItemList.SelectedIndex = cellFormat.MinusIndex;
				}

				// Looks for the locale whose id equals RegLocaldID and initialises its format list
				// from that position. The loop stops at the first match. If nothing matches,
				// InitLocaleFormatList is not called.
				int cTotal = cellFormat.GetLocaleCount();

				for (i = 0; i < cTotal; ++i)
				{
					string localStr = "";
					int localeID = -1;
					cellFormat.GetLocaleItem(i, ref localStr, ref localeID);
					if (localeID == cellFormat.RegLocaldID)
					{
						cellFormat.InitLocaleFormatList(i);
						break;
					}
				}

				// Adds one combo row per locale and records row → locale id in CountryMap. The
				// date and time code translates the combo selection back to a locale id through
				// this map.
				if (selCountyCombo != null)
				{
					selCountyCombo.RemoveAll();
					for (i = 0; i < cTotal; ++i)
					{
						Data data = new Data(null, null, null);
						string localStr = "";
						int localeID = -1;
						cellFormat.GetLocaleItem(i, ref localStr, ref localeID);
						data.Caption = localStr;
						selCountyCombo.AddItem(data);
						cellFormat.CountryMap.Add(i, localeID);
					}

					selCountyCombo.SelectedIndex = cellFormat.SelectedLocaleIndex;
				}

				// Empty format: no category is highlighted and the general panel opens. Non-empty
				// format with CategoryIndex -1: the general panel opens but the list selection is
				// left as it is.
				if (formatStr == "")
				{
					categoryList.SelectedIndex = -1;
					SelectPanel(0);
				}
				else
				{
					if (cellFormat.CategoryIndex > -1)
					{
						categoryList.SelectedIndex = cellFormat.CategoryIndex;
						SelectPanel(categoryList.SelectedIndex);
					}
					else
						SelectPanel(0);
				}
			}
		}

		#endregion

		#region Event

		#region CheckValid

		/// <summary>
		/// Validates the children of the child panel currently shown in the tab panel. When
		/// Util.CheckValidateValue returns false, the event is marked handled. It does nothing when
		/// no panel is selected or the selected child is not a Panel.
		/// </summary>
		void categoryList_CheckValid(object sender, System.Windows.RoutedEventArgs e) {
			TabPanel tabPanel = Find("IDC_TabPanel", true) as TabPanel;
			if ( tabPanel == null ) return;

			if ( 0 <= tabPanel.SelectedIndex && tabPanel.Children[tabPanel.SelectedIndex] is Panel ) {
				if ( false == Util.CheckValidateValue((tabPanel.Children[tabPanel.SelectedIndex] as Panel).Children, true) )
					e.Handled = true;
			}

			return;
		}

		#endregion

		#region Commanding

		/// <summary>
		/// SelectPanel sets currentPanel and rebuilds the controls for the new category. If the
		/// list reports -1, SelectPanel falls to its default branch.
		/// </summary>
		private void OnSelectCategory(object sender, EventArgs e) {
			SelectPanel((sender as List).SelectedIndex);
			cellFormat.Changed = true;
		}

		/// <summary>
		/// Only a double click on the category list switches panels. A double click on any of the
		/// three lists accepts the dialog through OnOK with the format string already built.
		/// </summary>
		private void OnDbClickedList(object sender, MouseButtonEventArgs e) {
			if ((sender as List).Id == "IDC_ValFormatList") SelectPanel((sender as List).SelectedIndex);
			cellFormat.Changed = true;
			OnOK();
		}

		/// <summary>
		/// Clearing defaultFractionPoint stops SetDefaultFractionPoint from overriding the user's
		/// choice. The minus selection is saved before the number and currency lists are rebuilt.
		/// Accounting, percent and exponent only rebuild their format string. Other panels only
		/// refresh the display.
		/// </summary>
		private void OnChangeFractionPoint(object sender, EventArgs e) {
			cellFormat.FractionPoint = (int)(sender as Spin).Value;
			defaultFractionPoint = false;
			lastSelMinusIndex = minusItemList.SelectedIndex;
			if (currentPanel == 1)
			{
				InitNumFormatList();
				UpdateNumberFormatString();
			}
			else if (currentPanel == 2)
			{
				InitCurrencyFormatList();
				UpdateCurrencyFormatString();
			}
			else if (currentPanel == 3)
			{
				UpdateAccountFormatString();
			}
			else if (currentPanel == 6)
			{
				UpdatePercentFormatString();
			}
			else if (currentPanel == 8)
			{
				UpdateExponentFormatString();
			}

			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// Rebuilds the number list whatever currentPanel is. The sample rows change between plain
		/// and grouped digits depending on this check.
		/// </summary>
		private void OnCheckThousandUnitComma(object sender, EventArgs e) {
			lastSelMinusIndex = minusItemList.SelectedIndex;
			InitNumFormatList();
			UpdateNumberFormatString();
			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// The spin default is applied before the currency or accounting string is rebuilt, so the
		/// new string uses the adjusted fraction count.
		/// </summary>
		private void OnSelectSymbol(object sender, EventArgs e) {
			SetDefaultFractionPoint();

			lastSelMinusIndex = minusItemList.SelectedIndex;
			if (currentPanel == 2)
			{
				InitCurrencyFormatList();
				UpdateCurrencyFormatString();
			}
			else if (currentPanel == 3)
			{
				UpdateAccountFormatString();
			}

			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// Only the number and currency panels build their string from the minus list. Other panels
		/// just refresh the display.
		/// </summary>
		private void OnSelChangeMinusList(object sender, EventArgs e) {
			if (currentPanel == 1)
				UpdateNumberFormatString();
			else if (currentPanel == 2)
				UpdateCurrencyFormatString();

			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// The date/time list is shared by the date, time, fraction, etc. and user-defined panels.
		/// currentPanel decides how its selection is turned into a format string.
		/// </summary>
		private void OnSelChangeDateTimeList(object sender, EventArgs e) {
			if (currentPanel == 4)
				UpdateDateFormatString();
			else if (currentPanel == 5)
				UpdateTimeFormatString();
			else if (currentPanel == 7)
				UpdateFractionFormatString();
			else if (currentPanel == 10)
				UpdateEtcFormatString();
			else if (currentPanel == 11)
			{
				UpdateUserDefineFormatString();
				UpdateDeleteButton();
			}
			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// Only the date and time lists depend on the selected country, because they read
		/// CountryMap. Other panels only refresh the display.
		/// </summary>
		private void OnChangeLocale(object sender, EventArgs e) {
			if (currentPanel == 4)
			{
				InitDateFormatList();
				UpdateDateFormatString();
			}
			else if (currentPanel == 5)
			{
				InitTimeFormatList();
				UpdateTimeFormatString();
			}
			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// The typed text becomes the format as is, with no check here; IsValidFormat is where it
		/// gets checked. UpdateDisplay writes the same text back into this edit.
		/// </summary>
		private void OnEditUserDefineEdit(object sender, System.Windows.RoutedEventArgs e) {
			cellFormat.Format = (sender as Edit).Text;
			UpdateDisplay();
			cellFormat.Changed = true;
		}

		/// <summary>
		/// Rows whose valFormatNum value is -1 or below kNrDefValFormats are refused with a
		/// message. For other rows, the list row is removed first. The stored format is then
		/// deleted, unless the value equals NOT_INSERTED_YET.
		/// </summary>
		private void OnUserDefineDelete(object sender, EventArgs e) {
			int sel = dateTimeItemList.SelectedIndex;
			int cnt = dateTimeItemList.ItemsCount;

			int eParserType = (int)valFormatNum[sel];
			if (eParserType == -1 || eParserType < kNrDefValFormats)
			{
				string str = null;

				str = Engine.StringManager.GetString("IDS_CANNOT_DELETE_FORMAT");
				Engine.Framework.ErrorMessage(str);
				return;
			}

			dateTimeItemList.RemoveItemAt(sel);

			if (eParserType != NOT_INSERTED_YET)
				cellFormat.DeleteValueFormat(eParserType);

			// After a removal the same row index stays selected, which now holds the next item. If
			// the removed row was last, the new last row is selected. Example: 5 rows, delete row
			// 4: cnt becomes 4, 4 < 4 fails, so row 3 is selected. Delete row 2: row 2 stays
			// selected.
			cnt--;
			if (cnt > 0)
			{
				if (sel < cnt)
					dateTimeItemList.SelectedIndex = sel;
				else
					dateTimeItemList.SelectedIndex = cnt - 1;
				UpdateUserDefineFormatString();
				UpdateDeleteButton();
				UpdateDisplay();
			}
			else
			{
				// When the list is empty the dialog falls back to the general panel. It then still
				// resets the list selection and refreshes the user-defined string and delete
				// button, in that order.
				SelectPanel(0);
				dateTimeItemList.SelectedIndex = 0;
				UpdateUserDefineFormatString();
				UpdateDeleteButton();
				UpdateDisplay();

			}

			cellFormat.Changed = true;
		}

		#endregion

		#endregion

		#region Helper

		/// <summary>
		/// Returns without touching currentPanel if the tab panel, description label or delete
		/// button is missing. Child panel 0 serves general and text, 1 serves number, currency,
		/// accounting, percent and exponent, and 2 serves date, time, fraction, etc. and
		/// user-defined. Only case 11 shows the delete button.
		/// </summary>
		private void SelectPanel(int sel) {
			TabPanel tabPanel = Find("IDC_TabPanel", true) as TabPanel;
			Label formatLabel = Find("IDC_DescribeFormat", true) as Label;
			if ( tabPanel == null || formatLabel == null || deleteButton == null) 
				return;

			currentPanel = sel;

			switch (sel)
			{
				case 0:
					tabPanel.SelectChildPanel(0);
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					InitGeneralList();
					break;
				case 1:
					tabPanel.SelectChildPanel(1);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 숫자 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainNumber");
					InitNumFormatList();

					break;
				case 2:
					tabPanel.SelectChildPanel(1);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 통화 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainCurrency");
					InitCurrencyFormatList();
					break;
				case 3:
					tabPanel.SelectChildPanel(1);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 회계 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainAccount");
					InitAccountFormatList();
					break;
				case 4:
					tabPanel.SelectChildPanel(2);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 날짜 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainDate");
					InitDateFormatList();
					break;
				case 5:
					tabPanel.SelectChildPanel(2);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 시간 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainTime");
					InitTimeFormatList();
					break;
				case 6:
					tabPanel.SelectChildPanel(1);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 백분율 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainPercent");
					InitPercentFormatList();
					break;
				case 7:
					tabPanel.SelectChildPanel(2);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					InitFractionFormatList();
					break;
				case 8:
					tabPanel.SelectChildPanel(1);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					InitExponentFormatList();
					break;
				case 9:
					tabPanel.SelectChildPanel(0);
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					InitTextFormatList();
					break;
				case 10:
					tabPanel.SelectChildPanel(2);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
					// 기타 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainEtc");
					InitEtcFormatList();
					break;
				case 11:
					tabPanel.SelectChildPanel(2);
					deleteButton.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					// 사용자 정의 형식에 대한 간단한 설명 추가
					formatLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
					formatLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainUserDefine");
					InitUserDefineFormatList();
					break;
				// Any other value, such as -1, is still stored in currentPanel. The child panel
				// and labels are left unchanged and only the general string is rebuilt.
				default:
					InitGeneralList();
					break;
			}
		}

		/// <summary>
		/// An empty format passes without calling IsValidValueFormat. A non-empty rejected format
		/// is inserted into the error message, and false is returned.
		/// </summary>
		private bool IsValidFormat() {
			if (cellFormat.Format != "" && !cellFormat.IsValidValueFormat(cellFormat.Format))
			{
				string message = string.Format(Engine.StringManager.GetFormatString("IDS_INVALID_FORMAT", ContainerType.Default), cellFormat.Format);
				Engine.Framework.ErrorMessage(message);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Shows the sample rendering of the current format and mirrors the format string into the
		/// user-define edit. Only formatStringLabel is null-checked.
		/// </summary>
		private void UpdateDisplay() {
			if (formatStringLabel != null)
			{
				formatStringLabel.Caption = cellFormat.GetValueFormatedText(cellFormat.Format);
				userDefineEdit.Text = cellFormat.Format;
			}
		}

		/// <summary>
		/// Acts only until the user has moved the spin. Symbol rows 0 and 1 give 0 decimals and any
		/// later row gives 2. For example, row 3 sets the spin to 2.0.
		/// </summary>
		private void SetDefaultFractionPoint() {
			if (defaultFractionPoint)
			{
				if (symbolCombo.SelectedIndex > 1)
					fractionPointSpin.Value = 2.0;
				else
					fractionPointSpin.Value = 0.0;
			}
		}

		#endregion

		#region 일반

		/// <summary>
		/// Sets the explanation text, then builds and shows the general format. Nothing happens if
		/// the label is missing.
		/// </summary>
		private void InitGeneralList() {
			Label generalLabel = Find("IDC_General_TextLabel", true) as Label;
			if (generalLabel != null)
			{
				generalLabel.Caption = Engine.StringManager.GetString("IDS_ReportingFormExplainGeneral");
				UpdateGeneralFormatString();
				UpdateDisplay();
			}
		}

		private void UpdateGeneralFormatString() {
			string formatString = cellFormat.GetGeneralFormatString();
			cellFormat.Format = formatString;
		}

		#endregion

		#region 숫자

		/// <summary>
		/// The number panel shows the comma check and minus list and hides the symbol controls. All
		/// five controls must exist or nothing is rebuilt.
		/// </summary>
		private void InitNumFormatList() {
			if (commaCheck != null && symbolLabel != null && symbolCombo != null && minusItemList != null && numListLabel != null)
			{
				commaCheck.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				symbolLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolCombo.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				numListLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				minusItemList.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

				string example = "";
				string sampleNumber = "1234";
				string sampleNumberWithSeparator = "";

				// The sample uses the group separator of the RegLocaldID culture. With "," as that
				// separator it becomes "1,234". The CultureInfo constructor throws for an id .NET
				// does not know.
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cellFormat.RegLocaldID);
				System.Globalization.NumberFormatInfo ni = ci.NumberFormat;
				sampleNumberWithSeparator = "1" + ni.NumberGroupSeparator + "234";


				example = commaCheck.IsChecked.Value ? sampleNumberWithSeparator : sampleNumber;
				InitMinusList(example, false, "", true, 0);
				UpdateNumberFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Here an unset IsChecked counts as unchecked. The as-cast yields null if cellFormat is
		/// not a CellFormatValue.
		/// </summary>
		private void UpdateNumberFormatString() {
			string formatString = (cellFormat as Hcl.Actor.CellFormat.ShowCellFormatDlgActor.CellFormatValue)
			.GetNumberFormatString(
									minusItemList.SelectedIndex,
									(int)fractionPointSpin.Value,
									commaCheck.IsChecked.HasValue && commaCheck.IsChecked.Value);
			cellFormat.Format = formatString;
		}

		#endregion

		#region 통화

		/// <summary>
		/// The currency panel hides the comma check and shows the symbol combo and minus list. The
		/// minus samples are built from the selected symbol's text, its front/back position and its
		/// minus sample index.
		/// </summary>
		private void InitCurrencyFormatList() {
			if (commaCheck != null && symbolLabel != null && symbolCombo != null && minusItemList != null && numListLabel != null)
			{
				commaCheck.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				symbolCombo.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				numListLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				minusItemList.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

				// Currency samples use the culture's currency group separator rather than the
				// number one.
				System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cellFormat.RegLocaldID);
				System.Globalization.NumberFormatInfo ni = ci.NumberFormat;
				string sampleNumber = "1" + ni.CurrencyGroupSeparator + "234";


				string symbol = cellFormat.GetCurrencySymbol(symbolCombo.SelectedIndex);
				bool isfront = cellFormat.GetCurrencyIsFront(symbolCombo.SelectedIndex);
				int sampleIndex = cellFormat.GetCurrencyMinusPos(symbolCombo.SelectedIndex);
				InitMinusList(sampleNumber, true, symbol, isfront, sampleIndex);
				UpdateCurrencyFormatString();
				UpdateDisplay();
			}
		}

		private void UpdateCurrencyFormatString() {
			string formatString = cellFormat.GetCurrencyFormatString(minusItemList.SelectedIndex, symbolCombo.SelectedIndex,
										0, (int)fractionPointSpin.Value);
			cellFormat.Format = formatString;
		}

		#endregion

		#region 회계

		/// <summary>
		/// The accounting panel shows the symbol combo but hides the minus list. Its string depends
		/// only on the symbol and fraction count.
		/// </summary>
		private void InitAccountFormatList() {
			if (commaCheck != null && symbolLabel != null && symbolCombo != null && minusItemList != null && numListLabel != null)
			{
				commaCheck.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				symbolCombo.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				numListLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				minusItemList.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				UpdateAccountFormatString();
				UpdateDisplay();
			}
		}

		private void UpdateAccountFormatString() {
			string formatString = cellFormat.GetAccountFormatString(symbolCombo.SelectedIndex, 0, (int)fractionPointSpin.Value);
			cellFormat.Format = formatString;
		}

		#endregion
        #region 날짜

        /// <summary>
        /// For the registered locale (other than LOCALE_ARA and LOCALE_FAR) the first two formats
        /// are listed with a "*" prefix. For any other such locale they are skipped. The two
        /// Arabic-script locales list every format unmarked.
        /// </summary>
        private void InitDateFormatList() {
			if (userDefineEdit != null && dateTimeItemList != null && countryLabel != null)
			{
				userDefineEdit.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				countryLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				selCountyCombo.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

				dateTimeItemList.RemoveAll();

				int localeID = cellFormat.CountryMap[selCountyCombo.SelectedIndex];

				double date = 38269.5631365741;

				int count = cellFormat.GetLocaleDateFormatCount(localeID);

				for (int i = 0; i < count; ++i)
				{
					string tempStr =
						cellFormat.GetValueFormatedText(date, cellFormat.GetLocaleDateFormatItem(localeID, i), true);

					Data data = new Data(null, null, null);

					if (localeID == cellFormat.RegLocaldID && i < 2 && localeID != LOCALE_ARA && localeID != LOCALE_FAR)
					{
						data.Caption = "*" + tempStr;
					}
					else
					{
						if (localeID != cellFormat.RegLocaldID && i < 2 && localeID != LOCALE_ARA && localeID != LOCALE_FAR)
						{
							continue;
						}
						data.Caption = tempStr;
					}
					dateTimeItemList.AddItem(data);
				}

				// A stored index beyond the rebuilt list falls back to row 0.
				if (cellFormat.FormatIndex >= dateTimeItemList.ItemsCount)
					cellFormat.FormatIndex = 0;

				dateTimeItemList.SelectedIndex = cellFormat.FormatIndex;
				UpdateDateFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Undoes the skip above: for a non-registered locale list row 0 maps to format item 2. For
		/// the registered locale, LOCALE_ARA and LOCALE_FAR, the row is used as is.
		/// </summary>
		private void UpdateDateFormatString() {
			string formatString;
			int localeID = cellFormat.CountryMap[selCountyCombo.SelectedIndex];
			if (localeID != cellFormat.RegLocaldID && localeID != LOCALE_ARA && localeID != LOCALE_FAR)
			{
				formatString =
					cellFormat.GetDateFormatString(localeID, dateTimeItemList.SelectedIndex + 2);
			}
			else
			{
				formatString =
					cellFormat.GetDateFormatString(localeID, dateTimeItemList.SelectedIndex);
			}


			cellFormat.Format = formatString;

		}

		#endregion

		#region 시간

		/// <summary>
		/// Same marking rule as the date list, but only the first time format is starred or
		/// skipped.
		/// </summary>
		private void InitTimeFormatList() {
			if (userDefineEdit != null && dateTimeItemList != null && countryLabel != null)
			{
				userDefineEdit.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				countryLabel.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
				selCountyCombo.Visibility = Hnc.Controls.AttrType.Visibility.Visible;

				dateTimeItemList.RemoveAll();

				int localeID = cellFormat.CountryMap[selCountyCombo.SelectedIndex];

				int count = cellFormat.GetLocaleTimeFormatCount(localeID);

				for (int i = 0; i < count; ++i)
				{
					string FormatString = cellFormat.GetLocaleTimeFormatItem(localeID, i);
					// Each row's sample value comes from GetTimeValue, so row 6 can be rendered
					// from a different value than the other rows.
					double date = GetTimeValue(i, localeID);
					string tempStr = cellFormat.GetValueFormatedText(date, FormatString, true);

					Data data = new Data(null, null, null);

					if (localeID == cellFormat.RegLocaldID && i < 1 && localeID != LOCALE_ARA && localeID != LOCALE_FAR)
					{
						data.Caption = "*" + tempStr;
					}
					else
					{
						if (localeID != cellFormat.RegLocaldID && i < 1 && localeID != LOCALE_ARA && localeID != LOCALE_FAR)
						{
							continue;
						}
						data.Caption = tempStr;
					}
					dateTimeItemList.AddItem(data);
				}

				if (cellFormat.FormatIndex >= dateTimeItemList.ItemsCount)
					cellFormat.FormatIndex = 0;

				dateTimeItemList.SelectedIndex = cellFormat.FormatIndex;
				UpdateTimeFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// Only row 6 for the listed locales gets the second value. Every other row and locale uses
		/// the same value the date list renders.
		/// </summary>
		private double GetTimeValue(int index, int nLocaleID) {
			if (index == 6)
			{
				if (nLocaleID == LOCALE_ENU || nLocaleID == LOCALE_DEU || nLocaleID == LOCALE_RUS ||
					nLocaleID == LOCALE_SPA || nLocaleID == LOCALE_PTB || nLocaleID == LOCALE_FRA ||
					nLocaleID == LOCALE_NLD) { return 1.563078704; }
			}

			return 38269.5631365741;
		}

		/// <summary>
		/// Non-registered locales skipped one format when listed, so one is added back. For
		/// example, row 0 maps to item 1.
		/// </summary>
		private void UpdateTimeFormatString() {
			string formatString;
			int localeID = cellFormat.CountryMap[selCountyCombo.SelectedIndex];
			if (localeID != cellFormat.RegLocaldID && localeID != LOCALE_ARA && localeID != LOCALE_FAR)
			{
				formatString =
					cellFormat.GetTimeFormatString(localeID, dateTimeItemList.SelectedIndex + 1);
			}
			else
			{
				formatString =
					cellFormat.GetTimeFormatString(localeID, dateTimeItemList.SelectedIndex);
			}
			cellFormat.Format = formatString;
		}

		#endregion

		#region 백분율

		/// <summary>
		/// The percent panel hides the comma, symbol and minus controls, so only the fraction spin
		/// affects its string.
		/// </summary>
		private void InitPercentFormatList() {
			if (commaCheck != null && symbolLabel != null && symbolCombo != null && minusItemList != null && numListLabel != null)
			{
				commaCheck.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolCombo.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				numListLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				minusItemList.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				UpdatePercentFormatString();
				UpdateDisplay();
			}
		}

		private void UpdatePercentFormatString() {
			string formatString = cellFormat.GetPercentFormatString((int)fractionPointSpin.Value);
			cellFormat.Format = formatString;
		}

		#endregion

		#region 분수

		/// <summary>
		/// Country controls are hidden because fraction formats do not depend on locale.
		/// </summary>
		private void InitFractionFormatList() {
			if (userDefineEdit != null && dateTimeItemList != null && countryLabel != null && selCountyCombo != null)
			{
				userDefineEdit.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				countryLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				selCountyCombo.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;

				dateTimeItemList.RemoveAll();

				// Each ';'-separated piece of the resource string becomes one row. For example,
				// "a;b;c" gives three rows. A string with no ';' gives a single row.
				string formats = Engine.StringManager.GetString("IDS_FORMAT_FRACTION");
				char[] delimiters = new char[] { ';' };
				string[] items = formats.Split(delimiters);
				for (int i = 0; i < items.Length; ++i)
				{
					Data data = new Data(null, null, null);
					data.Caption = items[i];
					dateTimeItemList.AddItem(data);
				}

				if (cellFormat.FormatIndex >= dateTimeItemList.ItemsCount)
					cellFormat.FormatIndex = 0;

				dateTimeItemList.SelectedIndex = cellFormat.FormatIndex;
				UpdateFractionFormatString();
				UpdateDisplay();
			}
		}

		/// <summary>
		/// The selected row index is passed through unchanged, so row order must match the order
		/// GetFractionFormatString expects.
		/// </summary>
		private void UpdateFractionFormatString() {
			string formatString = cellFormat.GetFractionFormatString(dateTimeItemList.SelectedIndex);
			cellFormat.Format = formatString;
		}

		#endregion

		#region 지수

		/// <summary>
		/// The exponent panel hides the same controls as percent. Its string depends only on the
		/// fraction spin.
		/// </summary>
		private void InitExponentFormatList() {
			if (commaCheck != null && symbolLabel != null && symbolCombo != null && minusItemList != null && numListLabel != null)
			{
				commaCheck.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				symbolCombo.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				numListLabel.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				minusItemList.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
				UpdateExponentFormatString();
				UpdateDisplay();
			}
		}

		private void UpdateExponentFormatString() {
			string formatString = cellFormat.GetExponentFormatString((int)fractionPointSpin.Value);
			cellFormat.Format = formatString;
		}

		#endregion
	}
}

using System;
using System.Collections.Generic;
using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hcl.Actor.CellFormat;

namespace Hcl.Dialog
{
    /// <summary>
    /// The dialog's own part: its constructor, the pages it shows, its fields and the lists of the
    /// value-format page that ShowCellFormatDlg.cs fills.
    /// </summary>
    public partial class ShowCellFormatDlg
    {
        /// <summary>
        /// Which pages of the dialog are shown.
        /// </summary>
        public enum ESheetStyle
        {
            ePTData,
            eConditionalFormatDXF,
            eFontAlign,
            eFont,
        }

        /// <summary>
        /// The pages of the dialog, in tab order.
        /// </summary>
        public enum CellFormatTabItemType
        {
            eValueFormat,
            eAlignment,
            eCharShape,
            eBorder,
            ePattern,
            eProtect,
        }

        private const int LOCALE_ENU = 1033;
        private const int LOCALE_DEU = 1031;
        private const int LOCALE_FRA = 1036;
        private const int LOCALE_SPA = 3082;
        private const int LOCALE_RUS = 1049;
        private const int LOCALE_PTB = 1046;
        private const int LOCALE_NLD = 1043;
        private const int LOCALE_ARA = 1025;
        private const int LOCALE_FAR = 1065;

        /// <summary>
        /// Set item holding the value format string.
        /// </summary>
        private const int HCSM_SUPERSCRIPT = (int)ItemId.IDC_FormatString;

        /// <summary>
        /// Formats below this parser type are built in and cannot be deleted; a user format not yet
        /// given to the engine has the type NOT_INSERTED_YET.
        /// </summary>
        private const int kNrDefValFormats = 164;
        private const int NOT_INSERTED_YET = -2;

        protected CellFormatTabItemType startTab = CellFormatTabItemType.eValueFormat;
        protected ESheetStyle sheetStyle = ESheetStyle.ePTData;

        private ShowCellFormatDlgActor.CellFormatValue cellFormat;
        private Tab dialogTab;
        private List categoryList;
        private Spin fractionPointSpin;
        private Label symbolLabel;
        private Label formatStringLabel;
        private Label numListLabel;
        private Label countryLabel;
        private Combo symbolCombo;
        private Check commaCheck;
        private Combo selCountyCombo;
        private List minusItemList;
        private List dateTimeItemList;
        private Button deleteButton;
        private Edit userDefineEdit;
        private Dictionary<int, ulong> valFormatNum;
        private int currentPanel;
        private int lastSelMinusIndex;
        private bool defaultFractionPoint;

        /// <summary>
        /// Asked for the value format of the selection when the dialog opens.
        /// </summary>
        public event Func<ShowCellFormatDlgActor.CellFormatValue> GetCellFormatValue;

        public ShowCellFormatDlg(Engine engine)
            : base(engine, "hcell_cell_format_dlg.xml")
        {
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            cellFormat = GetCellFormatValue != null ? GetCellFormatValue() : new ShowCellFormatDlgActor.CellFormatValue();
            dialogTab = Find("IDC_CellFormatTab", true) as Tab;
            if (dialogTab != null)
            {
                InitValueFormatTabCtrl();
                dialogTab.SelectedIndex = (int)startTab;
            }
        }

        /// <summary>
        /// An invalid user format keeps the dialog open; a changed format is written to the set.
        /// </summary>
        protected override void OnOK()
        {
            if (cellFormat != null && cellFormat.Changed)
            {
                if (!IsValidFormat())
                    return;
                Set.SetString(HCSM_SUPERSCRIPT, cellFormat.Format);
                Set.SetInt((int)ItemId.IDC_CF_ValueFormat_Modified, 4, 1);
            }
            base.OnOK();
        }

        /// <summary>
        /// Fills the negative-number list with the sample in each of the four minus styles.
        /// </summary>
        private void InitMinusList(string example, bool isCurrency, string symbol, bool isFront, int sampleIndex)
        {
            minusItemList.RemoveAll();
            string sample = isCurrency ? (isFront ? symbol + example : example + symbol) : example;
            minusItemList.AddItem(new Data("-" + sample));
            minusItemList.AddItem(new Data(sample));
            minusItemList.AddItem(new Data("(" + sample + ")"));
            minusItemList.AddItem(new Data("(" + sample + ")"));
            minusItemList.SelectedIndex = lastSelMinusIndex >= 0 && lastSelMinusIndex < minusItemList.ItemsCount ? lastSelMinusIndex : (isCurrency ? sampleIndex : 0);
        }

        private void InitTextFormatList()
        {
            cellFormat.Format = "@";
            UpdateDisplay();
        }

        private void InitEtcFormatList()
        {
            FillFormatList("IDS_FORMAT_ETC");
            UpdateEtcFormatString();
            UpdateDisplay();
        }

        private void UpdateEtcFormatString()
        {
            if (dateTimeItemList.SelectedItem != null)
                cellFormat.Format = dateTimeItemList.SelectedItem.Caption;
        }

        /// <summary>
        /// Lists the formats of the document (built in and the user's) with their parser types.
        /// </summary>
        private void InitUserDefineFormatList()
        {
            userDefineEdit.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            dateTimeItemList.RemoveAll();
            valFormatNum.Clear();
            foreach (KeyValuePair<int, string> format in cellFormat.GetValueFormats())
            {
                valFormatNum.Add(dateTimeItemList.ItemsCount, (ulong)format.Key);
                dateTimeItemList.AddItem(new Data(format.Value));
            }
            int index = dateTimeItemList.GetItemIndex(cellFormat.Format);
            if (index < 0 && !string.IsNullOrEmpty(cellFormat.Format))
            {
                valFormatNum.Add(dateTimeItemList.ItemsCount, unchecked((ulong)NOT_INSERTED_YET));
                index = dateTimeItemList.ItemsCount;
                dateTimeItemList.AddItem(new Data(cellFormat.Format));
            }
            dateTimeItemList.SelectedIndex = Math.Max(index, 0);
            UpdateUserDefineFormatString();
            UpdateDeleteButton();
            UpdateDisplay();
        }

        private void UpdateUserDefineFormatString()
        {
            if (dateTimeItemList.SelectedItem != null)
                cellFormat.Format = dateTimeItemList.SelectedItem.Caption;
        }

        /// <summary>
        /// Only the user's own formats can be deleted.
        /// </summary>
        private void UpdateDeleteButton()
        {
            int sel = dateTimeItemList.SelectedIndex;
            int eParserType = sel >= 0 && valFormatNum.ContainsKey(sel) ? (int)valFormatNum[sel] : -1;
            deleteButton.IsEnabled = eParserType >= kNrDefValFormats || eParserType == NOT_INSERTED_YET;
        }

        private void FillFormatList(string formatsId)
        {
            userDefineEdit.Visibility = Hnc.Controls.AttrType.Visibility.Hidden;
            dateTimeItemList.RemoveAll();
            foreach (string item in Engine.StringManager.GetString(formatsId).Split(';'))
                dateTimeItemList.AddItem(new Data(item));
            if (cellFormat.FormatIndex >= dateTimeItemList.ItemsCount)
                cellFormat.FormatIndex = 0;
            dateTimeItemList.SelectedIndex = cellFormat.FormatIndex;
        }
    }
}

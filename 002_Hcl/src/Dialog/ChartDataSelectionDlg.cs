/*
 * Dialog for editing a chart's data source: the overall data range, the category axis, the series
 * direction and, for each series, its name, X values, Y values and bubble sizes. InitControl
 * copies these from the parameter set Set into the controls and into parallel HncParameterArray
 * fields indexed by list position. ChangeControlState and the series-list handler copy the
 * selected series back into the edit fields. When an edit loses focus, its text is compared with
 * the stored value, checked by IsValidChartFormula and passed to the matching public event before
 * the local array is updated. The Add, Delete, Up and Down buttons change the arrays and the list
 * together, and OnClosing turns a cancelled dialog into a true result with chart type -1 written
 * to Set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Button = Hnc.Controls.Widgets.Button;
using Label = Hnc.Controls.Widgets.Label;
using List = Hnc.Controls.Widgets.List;
using MessageBox = Hnc.Controls.MessageBox;

using Hnc.Controls;
using Hnc.Controls.Native;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using System.Text.RegularExpressions;
using Hcl.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
    /// <summary>
    /// Set, Engine, DocProxy and Find are used throughout but not declared in this class. Callers
    /// subscribe to the events declared near the end to apply each change as it happens.
    /// </summary>
    public class ChartDataSelectionDlg : HclRangePickableDlg
    {
        /// <summary>
        /// Keys for items read from and written to Set. Each is cast to int, so the numbering 0
        /// through 12 must stay aligned with whatever fills the set.
        /// </summary>
        public enum ItemId
        {
            ID_CATEGORY = 0,
            ID_SERIES_COUNT,
            ID_SERIES_DATAS,
            ID_SERIES_NAMES,
            ID_VALID_SERIES,
            ID_RANGES,
            ID_SERIES_IN_ROW,
            ID_VALID_RANGES,
            ID_SERIES_DISPLAY_NAMES,
            ID_CHART_TYPE,
            ID_SERIES_Y_VALUES,
            ID_SERIES_BUBBLE_SIZES,
            ID_SERIES_ORDERS
        };

        public enum SetId
        {
            Main = 0
        };

        /// <summary>
        /// Compared with the ID_CHART_TYPE item. Bubble charts show the Y and bubble-size fields
        /// and lock the category and direction controls; XY charts show only the Y field.
        /// </summary>
        private const int ChartTypeBubble = 2;
        private const int ChartTypePlotXY = 8;

        /// <summary>
        /// Keys of the six range editors; each maps to controls named IDC_&lt;key&gt;_Label and
        /// IDC_&lt;key&gt;_Edit. The first two are chart-wide. GetRange(2, Count - 2) takes the
        /// remaining four (Series_Name, X_Value, Y_Value, Bubble_Size) as the per-series fields, so
        /// this order must be kept.
        /// </summary>
        List<string> m_KeyList = new List<string>()
        {
            "Data_Range", "Category_Axis", "Series_Name", "X_Value",
            "Y_Value", "Bubble_Size"
        };

        /// <summary>
        /// Label and range-panel pair for each key in m_KeyList, filled in OnInitDialog.
        /// </summary>
        Dictionary<string, PickRangeEditSet> m_ControlDic = new Dictionary<string, PickRangeEditSet>();

        Radio m_DirectionRow;
        Radio m_DirectionCol;

        /// <summary>
        /// One-column list of series. Row positions match the indexes of the series arrays below.
        /// </summary>
        List m_SeriesList;

        /// <summary>
        /// Per-series strings from Set, indexed by list position: data (shown in the X field),
        /// names, orders and display names. The Y and bubble arrays are read only when the chart
        /// type needs them and stay null otherwise.
        /// </summary>
        HncParameterArray seriesDatas;
        HncParameterArray seriesNames;
        HncParameterArray seriesOrders;
        HncParameterArray seriesDispNames;
        HncParameterArray seriesYvalues;
        HncParameterArray seriesBubbleSizes;

        Button m_AddBtn;
        Button m_DelBtn;
        Button m_UpBtn;
        Button m_DownBtn;

        /// <summary>
        /// Set to true in InitControl for XY and bubble charts (bubble also sets hasBubbleSize) and
        /// never cleared. They decide everywhere whether the Y and bubble arrays are touched.
        /// </summary>
        bool hasYvalue;
        bool hasBubbleSize;

        bool disposed;

        /// <summary>
        /// Last text accepted for each editor. IsValidChartFormula puts it back when a new text
        /// fails the check.
        /// </summary>
        string validRange = "";
        string validCategory = "";
        string validSeries = "";
        string validXValue = "";
        string validYValue = "";
        string validBubble = "";

        /// <summary>
        /// Loads the layout from hcell_chart_data_dlg.xml; controls are looked up later in
        /// OnInitDialog.
        /// </summary>
        public ChartDataSelectionDlg(Engine engine)
            : base(engine, "hcell_chart_data_dlg.xml")
        {           
        }

        /// <summary>
        /// The disposed flag makes a second call do nothing. Handlers are removed before the
        /// control references are cleared, because UnregisterEvent dereferences those controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                UnregisterEvent();
                seriesDatas = null;
                seriesNames = null;
                seriesDispNames = null;
                seriesYvalues = null;
                seriesBubbleSizes = null;
                m_SeriesList = null;
                m_AddBtn = null;
                m_DelBtn = null;
                m_UpBtn = null;
                m_DownBtn = null;
                m_DirectionCol = null;
                m_DirectionRow = null;
                AddSeries = null;
                DelSeries = null;
                ChangeSeriesDirection = null;
                ChangeDataRange = null;
                ChangeCategoryAxis = null;
                ChangeOrderSeries = null;
                ChangeXvalue = null;
                ChangeName = null;
                ChangeBubbleSize = null;
                m_KeyList.Clear();
                m_KeyList = null;
                m_ControlDic.Clear();
                m_ControlDic = null;
            }

            base.Dispose(disposing);
            
            disposed = true;
        }

        /// <summary>
        /// Removes the handlers hooked in OnInitDialog from the list, buttons and radios, and drops
        /// every subscriber of the public events.
        /// </summary>
        private void UnregisterEvent()
        {
            m_SeriesList.Commanding -= new EventHandler(m_SeriesList_Commanding);

            m_AddBtn.Commanding -= new EventHandler(m_AddBtn_Commanding);

            m_DelBtn.Commanding -= new EventHandler(m_DelBtn_Commanding);
            
            m_UpBtn.Commanding -= new EventHandler(m_UpBtn_Commanding);

            m_DownBtn.Commanding -= new EventHandler(m_DownBtn_Commanding);

            m_DirectionCol.Commanding -= new EventHandler(m_DirectionRadio_Commanding);
            m_DirectionRow.Commanding -= new EventHandler(m_DirectionRadio_Commanding);

            AddSeries = null;
            DelSeries = null;
            ChangeSeriesDirection = null;
            ChangeDataRange = null;
            ChangeCategoryAxis = null;
            ChangeOrderSeries = null;
            ChangeXvalue = null;
            ChangeName = null;
            ChangeBubbleSize = null;
        }

        /// <summary>
        /// Builds the key-to-controls map, hides the optional editors, loads data, hooks the
        /// handlers and finally sets button and editor state for the initial selection.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            m_SeriesList = Find("IDC_Series_List", true) as List;
            m_SeriesList.ColCount = 1;

            foreach (String key in m_KeyList)
            {
                PickRangeEditSet uiSet = new PickRangeEditSet();

                String baseName = "IDC_" + key;

                uiSet.m_Label = Find(baseName + "_Label", true) as Label;
                uiSet.m_PickRangePanel = Find(baseName + "_Edit", true) as PickRangePanel;
                uiSet.m_PickRangePanel.SetOption(this, 4);
                m_ControlDic.Add(key, uiSet);
            }

            m_DirectionRow = Find("IDC_Radio_Row", true) as Radio;
            m_DirectionCol = Find("IDC_Radio_Col", true) as Radio;

            // Hidden by default; InitControl shows them again for XY and bubble chart types.
            SetVisiblityPickRangeEditSet(m_ControlDic["Y_Value"], AttrType.Visibility.VISIBILITY_HIDDEN);
            SetVisiblityPickRangeEditSet(m_ControlDic["Bubble_Size"], AttrType.Visibility.VISIBILITY_HIDDEN);

            m_AddBtn = Find("IDC_Add", true) as Button;
            m_DelBtn = Find("IDC_Del", true) as Button;
            m_UpBtn = Find("IDC_Up", true) as Button;
            m_DownBtn = Find("IDC_Down", true) as Button;

            // Runs before any handler is attached below, so the text it puts into the editors does
            // not run the TextChanged handler or set the changed flags.
            InitControl();

            m_SeriesList.Commanding += new EventHandler(m_SeriesList_Commanding);

            m_AddBtn.Commanding += new EventHandler(m_AddBtn_Commanding);

            m_DelBtn.Commanding += new EventHandler(m_DelBtn_Commanding);

            m_UpBtn.Commanding += new EventHandler(m_UpBtn_Commanding);

            m_DownBtn.Commanding += new EventHandler(m_DownBtn_Commanding);

            m_DirectionCol.Commanding += new EventHandler(m_DirectionRadio_Commanding);
            m_DirectionRow.Commanding += new EventHandler(m_DirectionRadio_Commanding);

            // Each panel needs both handlers: LostFocus validates and raises events, and
            // TextChanged sets the changed flags. The null check only skips a stored null, since
            // the indexer throws for a missing key.
            foreach (String key in m_KeyList)
            {
                PickRangeEditSet uiSet = m_ControlDic[key];
                if (uiSet == null)
                    continue;
                uiSet.m_PickRangePanel.LostFocus += new System.Windows.RoutedEventHandler(m_PickRangePanel_LostFocus);
                uiSet.m_PickRangePanel.TextChanged += new System.Windows.RoutedEventHandler(m_PickRangePanel_TextChanged);
            }
            ChangeControlState();
        }

        /// <summary>
        /// Reloads everything from Set; it is also called again through
        /// ChangeRangeAndDirectionStatus. hasX ends up true only for chart types other than XY and
        /// bubble that have at least one series, and it alone decides whether the category editor
        /// is enabled at the end.
        /// </summary>
        private void InitControl()
        {
            bool hasX = true;
            // The direction radios are enabled only when a data range item exists in Set.
            if (Set.ItemExist((int)ItemId.ID_RANGES))
            {
                String ranges = Set.GetString((int)ItemId.ID_RANGES);
                m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit().Text = ranges;
                validRange = ranges;

                m_DirectionCol.IsEnabled = true;
                m_DirectionRow.IsEnabled = true;
            }
            else
            {
                m_DirectionCol.IsEnabled = false;
                m_DirectionRow.IsEnabled = false;
            }

            String category = Set.GetString((int)ItemId.ID_CATEGORY);
            m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit().Text = category;
            validCategory = category;

            // 0 means series in columns, and any other value checks the row radio.
            // m_DirectionRadio_Commanding writes the same encoding back.
            int seriesAtRow = (int)Set.GetUInt((int)ItemId.ID_SERIES_IN_ROW);
            if (seriesAtRow == 0)
            {
                m_DirectionCol.IsChecked = true;
            }
            else
            {
                m_DirectionRow.IsChecked = true;
            }

            int chartType = Set.GetInt((int)ItemId.ID_CHART_TYPE);
            if (chartType == ChartTypePlotXY)
            {
                hasYvalue = true;
                SetVisiblityPickRangeEditSet(m_ControlDic["Y_Value"], AttrType.Visibility.VISIBILITY_VISIBLE);
                hasX = false;
            }
            else if (chartType == ChartTypeBubble)
            {
                hasYvalue = true;
                hasBubbleSize = true;
                SetVisiblityPickRangeEditSet(m_ControlDic["Y_Value"], AttrType.Visibility.VISIBILITY_VISIBLE);
                SetVisiblityPickRangeEditSet(m_ControlDic["Bubble_Size"], AttrType.Visibility.VISIBILITY_VISIBLE);
                // Bubble charts take their category from the X field (see the X_Value branch of
                // the LostFocus handler), so category and direction are not edited directly.
                m_ControlDic["Category_Axis"].m_PickRangePanel.IsEnabled = false;
                m_DirectionCol.IsEnabled = false;
                m_DirectionRow.IsEnabled = false;
                hasX = false;
            }

            int seriesCount = Set.GetInt((int)ItemId.ID_SERIES_COUNT);
            seriesDatas = Set.GetItemArray((int)ItemId.ID_SERIES_DATAS);
            seriesNames = Set.GetItemArray((int)ItemId.ID_SERIES_NAMES);
            seriesOrders = Set.GetItemArray((int)ItemId.ID_SERIES_ORDERS);
            seriesDispNames = Set.GetItemArray((int)ItemId.ID_SERIES_DISPLAY_NAMES);

            // With no series there is nothing to attach category text to, so the category editor
            // stays disabled.
            if (seriesCount == 0)
            {
                hasX = false;
            }

            if (hasYvalue)
            {
                seriesYvalues = Set.GetItemArray((int)ItemId.ID_SERIES_Y_VALUES);
            }
            if (hasBubbleSize)
            {
                seriesBubbleSizes = Set.GetItemArray((int)ItemId.ID_SERIES_BUBBLE_SIZES);
            }

            // Keeps the current selection across a reload. The list is cleared only when something
            // is selected. With no selection, as on the first call when the list is empty, the
            // index falls back to 0.
            int sindex = m_SeriesList.SelectedIndex;
            if (sindex < 0)
            {
                sindex = 0;
            }
            else
            {
                m_SeriesList.RemoveAll();
            }
            for (int index = 0; index < seriesCount; ++index)
            {
                // A display name of the form index:N is replaced by the generated default name for
                // N; for index:2, GetSeriesName(2) puts 3 into the resource text. A split that
                // does not give exactly two parts adds no item for that series.
                String dispName = seriesDispNames.GetString(index);
                
                //db.pDisplayName("xxx") -> db.pDisplayName("index:N")
                if (dispName != null && dispName.Contains("index:"))
                {
                    string[] s = dispName.Split(':');
                    if (s.Length == 2)
                    {
                        int row_or_col = int.Parse(s[1]);
                        // 비인칭참조로 설정하여야 함
                        m_SeriesList.AddItem(new Data(GetSeriesName(row_or_col), null, seriesOrders.GetInt(index)));
                    }
                }
                else
                {
                     // Any other display name, including null, is used as the caption unchanged.
                     // The series order from seriesOrders is passed as the third constructor
                     // argument.
                     m_SeriesList.AddItem(new Data(dispName, null, seriesOrders.GetInt(index)));
                }
            }

            // Restores the selection computed above.
            m_SeriesList.SelectedIndex = sindex;

            m_ControlDic["Category_Axis"].m_PickRangePanel.IsEnabled = hasX;
        }

        /// <summary>
        /// Only records which editor changed, by setting the matching public flag. This class only
        /// ever sets these flags to true.
        /// </summary>
        private void m_PickRangePanel_TextChanged(object sender, RoutedEventArgs e)
        {
            Edit edit = sender as Edit;
            if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
            {
                changedRange = true;
            }
            else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit())
            {
                changedCategory = true;
            }
            else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit())
            {
                changedXValue = true;
            }
            else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit())
            {
                changedSeries = true;
            }
            else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit())
            {
                changedYValue = true;
            }
            else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit())
            {
                changedBubbleSize = true;
            }
        }

        /// <summary>
        /// Commits an edit when its panel loses focus. Each branch compares the text with the value
        /// held in Set or in the series arrays and does nothing if it is unchanged; otherwise it
        /// checks the text with IsValidChartFormula and raises the matching event. The check runs
        /// only when that event has a subscriber, and the series arrays are updated unless the
        /// check fails.
        /// </summary>
        void m_PickRangePanel_LostFocus(object sender, RoutedEventArgs e)
        {
            Edit edit = sender as Edit;
            if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
            {
                // When Set has no range item, nothing is raised for this editor whatever its text;
                // the empty-text return only ends the handler early.
                if (!Set.ItemExist((int)ItemId.ID_RANGES))
                {
                    if (edit.Text == "")
                    {
                        return;
                    }
                }                
                else if (Set.GetString((int)ItemId.ID_RANGES).Equals(edit.Text) == false)
                {
                    if (this.ChangeDataRange != null)
                    {
                        if (!IsValidChartFormula(edit))
                        {
                            return;
                        }
                        ChangeDataRange(edit.Text);
                    }
                }
            }
            else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit())
            {                
                if (m_SeriesList.SelectedItem == null)
                {
                    return;
                }
                if (Set.GetString((int)ItemId.ID_CATEGORY).Equals(edit.Text) == false)
                {
                    if (this.ChangeCategoryAxis != null)
                    {
                        if (!IsValidChartFormula(edit))
                        {
                            return;
                        }
                        // Category changes are reported with the selected series' Tag, converted
                        // here with Convert.ToInt32 and cast directly in the other branches.
                        ChangeCategoryAxis(System.Convert.ToInt32(m_SeriesList.SelectedItem.Tag), edit.Text);
                    }
                }
            }
            else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit())
            {
                if (m_SeriesList.SelectedItem == null)
                {
                    return;
                }
                // The X field shows seriesDatas, so that array is what the text is compared
                // against.
                if (edit.Text.Equals(seriesDatas.GetString(m_SeriesList.SelectedIndex)) == false)
                {
                    // For XY and bubble charts, the X field's text is reported through
                    // ChangeCategoryAxis, while the Y field below goes through ChangeXvalue. For
                    // other charts, the X field uses ChangeXvalue.
                    if (hasYvalue)
                    {
                        if (this.ChangeCategoryAxis != null)
                        {
                            if (!IsValidChartFormula(edit))
                            {
                                return;
                            }
                            ChangeCategoryAxis((int)m_SeriesList.SelectedItem.Tag, edit.Text);
                        }
                    }
                    else if (this.ChangeXvalue != null)
                    {
                        if (!IsValidChartFormula(edit))
                        {
                            return;
                        }
                        ChangeXvalue((int)m_SeriesList.SelectedItem.Tag, edit.Text);
                    }
                    
                    // Bubble charts mirror the X text into the category editor and its last valid
                    // value, as m_SeriesList_Commanding also does.
                    if (Set.GetInt((int)ItemId.ID_CHART_TYPE) == ChartTypeBubble)
                    {
                        m_ControlDic["Category_Axis"].m_PickRangePanel.Text = edit.Text;
                        validCategory = edit.Text;
                    }

                    // Stored by list position, not by Tag, which matches how ChangeControlState
                    // reads it back.
                    seriesDatas.SetString(m_SeriesList.SelectedIndex, edit.Text);
                }
            }
            else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit())
            {
                if (m_SeriesList.SelectedItem == null)
                {
                    return;
                }
                if (edit.Text.Equals(seriesNames.GetString(m_SeriesList.SelectedIndex)) == false)
                {
                    if (ChangeName != null)
                    {
                        if (!IsValidChartFormula(edit))
                        {
                            return;
                        }
                        ChangeName((int)m_SeriesList.SelectedItem.Tag, edit.Text);
                    }

                    seriesNames.SetString(m_SeriesList.SelectedIndex, edit.Text);
                    
                    // 유효한 참조일 경우 실제 참조 주소로 셀참조를 대체한다.
                    bool isvalidrange = DocProxy.IsValidRanges(edit.Text, true, false, false, false);

                    if (isvalidrange)
                    {
                        string refaddr = "";
                        string calres = "";
                        if (DocProxy.GetFormulaResult(ref refaddr, edit.Text, "", true, true))
                        {
                            Regex expression = new Regex("[0-9]+");
                            for (Match match = expression.Match(refaddr); match.Success; match = match.NextMatch())
                            {
                                calres += match.Value;
                                calres += " ";
                            }
                        }

                        m_SeriesList.SelectedItem.Caption = calres.Trim();
                    }
                    else
                    {
                        // A plain non-empty name becomes the caption; an empty name leaves the
                        // caption as it was.
                        if (!edit.Text.Equals(""))
                        {
                            m_SeriesList.SelectedItem.Caption = edit.Text;
                        }
                    }
                }
            }
            else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit())
            {
                // Compared against seriesYvalues, which is loaded only when hasYvalue is true;
                // this editor is visible only for XY and bubble charts.
                if (edit.Text.Equals(seriesYvalues.GetString(m_SeriesList.SelectedIndex)) == false)
                {
                    if (this.ChangeXvalue != null)
                    {
                        if (!IsValidChartFormula(edit))
                        {
                            return;
                        }
                        ChangeXvalue((int)m_SeriesList.SelectedItem.Tag, edit.Text);
                    }

                    seriesYvalues.SetString(m_SeriesList.SelectedIndex, edit.Text);
                }
            }
            else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit())
            {
                if (m_SeriesList.SelectedItem == null)
                {
                    return;
                }
                // Bubble sizes go through their own event and array, both indexed the same way as
                // the other series fields.
                if (edit.Text.Equals(seriesBubbleSizes.GetString(m_SeriesList.SelectedIndex)) == false)
                {
                    if (ChangeBubbleSize != null)
                    {
                        if (!IsValidChartFormula(edit))
                        {
                            return;
                        }
                        ChangeBubbleSize((int)m_SeriesList.SelectedItem.Tag, edit.Text);
                    }

                    seriesBubbleSizes.SetString(m_SeriesList.SelectedIndex, edit.Text);
                }
            }
        }

        /// <summary>
        /// Only the editor that has focus when OK is pressed is checked here. A failed check
        /// returns before base.OnOK, so the dialog stays open.
        /// </summary>
        protected override void OnOK()
        {
            foreach (string key in m_KeyList)
            {
                PickRangeEditSet uiSet = m_ControlDic[key];
                if (uiSet == null)
                {
                    continue;
                }

                Edit edit = uiSet.m_PickRangePanel.GetPickRangeEdit();
                if (edit.IsFocused)
                {
                    if (!IsValidChartFormula(edit))
                    {
                        return;
                    }
                }
            }

            base.OnOK();
        }

        /// <summary>
        /// Returns false for a null edit. Empty text is accepted without calling DocProxy.
        /// Otherwise the Data_Range editor is checked as a range list (isRanges true) and the other
        /// editors as single chart formulas. On failure, a warning is shown, the editor's text is
        /// reset to its last accepted value and fully selected, and false is returned.
        /// </summary>
        bool IsValidChartFormula(Edit edit)
        {
            if (edit == null)
            {
                return false;
            }

            if (!(System.String.IsNullOrEmpty(edit.Text)))
            {
                bool isRanges = false;
                if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
                {
                    isRanges = true;
                }

                if (!DocProxy.IsValidChartFormula(edit.Text, isRanges))
                {
                    String errMsg = base.Engine.StringManager.GetString("IDS_InvalidRef", false);
                    MessageBox.Show(base.Engine, errMsg, base.Engine.StringManager.AppName, MessageBox.ButtonStyle.OK
                                    , MessageBox.IconStyle.Warn, null, null, 0);

                    if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
                    {
                        edit.Text = validRange;
                    }
                    else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit())
                    {
                        edit.Text = validCategory;
                    }
                    else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit())
                    {
                        edit.Text = validXValue;
                    }
                    else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit())
                    {
                        edit.Text = validSeries;
                    }
                    else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit())
                    {
                        edit.Text = validYValue;
                    }
                    else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit())
                    {
                        edit.Text = validBubble;
                    }

                    edit.Select(0, edit.Text.Length);
                    return false;
                }
            }

            // Also reached for empty text, so an emptied field becomes the value restored after a
            // later failure.
            if (edit == m_ControlDic["Data_Range"].m_PickRangePanel.GetPickRangeEdit())
            {
                validRange = edit.Text;
            }
            else if (edit == m_ControlDic["Category_Axis"].m_PickRangePanel.GetPickRangeEdit())
            {
                validCategory = edit.Text;
            }
            else if (edit == m_ControlDic["X_Value"].m_PickRangePanel.GetPickRangeEdit())
            {
                validXValue = edit.Text;
            }
            else if (edit == m_ControlDic["Series_Name"].m_PickRangePanel.GetPickRangeEdit())
            {
                validSeries = edit.Text;
            }
            else if (edit == m_ControlDic["Y_Value"].m_PickRangePanel.GetPickRangeEdit())
            {
                validYValue = edit.Text;
            }
            else if (edit == m_ControlDic["Bubble_Size"].m_PickRangePanel.GetPickRangeEdit())
            {
                validBubble = edit.Text;
            }

            return true;
        }

        /// <summary>
        /// Writes the direction to Set in the encoding InitControl reads (0 for columns, 1
        /// otherwise), then raises ChangeSeriesDirection with 1 for rows and 0 for columns. Both
        /// steps are skipped when nothing subscribes.
        /// </summary>
        void m_DirectionRadio_Commanding(object sender, EventArgs e)
        {
            if (this.ChangeSeriesDirection != null)
            {
                Set.SetInt((int)ItemId.ID_SERIES_IN_ROW,
                    5,
                    m_DirectionCol.IsChecked == true ? 0 : 1);
                ChangeSeriesDirection(m_DirectionRow.IsChecked == true ? 1 : 0);                
            }
        }

        /// <summary>
        /// Moves the selected series one place down and returns at the last row. Both Tags are read
        /// before the swap, because SwapSeriesData moves captions and strings but leaves each
        /// item's Tag at its position. Subscribers receive the source Tag, the destination Tag and
        /// true for a downward move.
        /// </summary>
        void m_DownBtn_Commanding(object sender, EventArgs e)
        {
            int index = m_SeriesList.SelectedIndex;
            if (index == (m_SeriesList.ItemsCount - 1))
            {
                return;
            }

            int tagsrc = System.Convert.ToInt32(m_SeriesList.SelectedItem.Tag);
            int tagdest = System.Convert.ToInt32(m_SeriesList.GetItemAt(index + 1).Tag);

            SwapSeriesData(index, index + 1);
            m_SeriesList.SelectedIndex += 1;
            if (this.ChangeOrderSeries != null)
            {
                ChangeOrderSeries(tagsrc, tagdest, true);
            }
            ChangeControlState();
        }   

        /// <summary>
        /// Syncs the buttons and per-series editors with the selection. With no selection, Up,
        /// Down, Delete and the per-series editors are disabled and the editors blanked. Otherwise
        /// Up is enabled only above row 0 and Down only before the last row; for three series at
        /// index 2, Up is on and Down is off.
        /// </summary>
        void ChangeControlState()
        {
            int index = m_SeriesList.SelectedIndex;
            if (index < 0)
            {
                m_UpBtn.IsEnabled = false;
                m_DownBtn.IsEnabled = false;
                m_DelBtn.IsEnabled = false;
                SetEnabledSeriesPickRangeEditSet(false);
                return;
            }

            m_DelBtn.IsEnabled = true;
            if (index == 0)
            {
                m_UpBtn.IsEnabled = false;                
            }
            else
            {
                m_UpBtn.IsEnabled = true;
            }

            if (index == (m_SeriesList.ItemsCount - 1))
            {
                m_DownBtn.IsEnabled = false;
            }
            else
            {
                m_DownBtn.IsEnabled = true;
            }

            SetEnabledSeriesPickRangeEditSet(true);

            // The editors and their last valid values are refilled from the arrays at the selected
            // index.
            m_ControlDic["Series_Name"].m_PickRangePanel.Text = seriesNames.GetString(index);
            validSeries = seriesNames.GetString(index);

            m_ControlDic["X_Value"].m_PickRangePanel.Text = seriesDatas.GetString(index);
            validXValue = seriesDatas.GetString(index);
            if (hasYvalue)
            {
                // In XY and bubble charts, the X editor's label is switched to the IDS_ChartValueX
                // resource text.
                m_ControlDic["X_Value"].m_Label.Caption = Engine.StringManager.GetString("IDS_ChartValueX", false);
                m_ControlDic["Y_Value"].m_PickRangePanel.Text = seriesYvalues.GetString(index);
                validYValue = seriesYvalues.GetString(index);
            }
            if (hasBubbleSize)                
            {
                m_ControlDic["Bubble_Size"].m_PickRangePanel.Text = seriesBubbleSizes.GetString(index);
                validBubble = seriesBubbleSizes.GetString(index);
            }
        }
        
        /// <summary>
        /// Applies to the four per-series keys only (see m_KeyList). Disabling also blanks their
        /// text; enabling leaves the text for the caller to fill.
        /// </summary>
        void SetEnabledSeriesPickRangeEditSet(bool enabled)
        {
            foreach (string key in m_KeyList.GetRange(2, m_KeyList.Count - 2))
            {
                PickRangeEditSet uiSet = m_ControlDic[key];
                if (uiSet != null)
                {
                    uiSet.m_PickRangePanel.IsEnabled = enabled;
                    if (enabled == false)
                    {
                        uiSet.m_PickRangePanel.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Exchanges two series positions in the data, name, Y and bubble arrays and swaps the two
        /// list captions. Orders, display names and item Tags are not exchanged here.
        /// </summary>
        void SwapSeriesData(int src, int dest)
        {
            string tempStr;
            tempStr = seriesDatas.GetString(dest);
            seriesDatas.SetString(dest, seriesDatas.GetString(src));
            seriesDatas.SetString(src, tempStr);

            tempStr = seriesNames.GetString(dest);
            seriesNames.SetString(dest, seriesNames.GetString(src));
            seriesNames.SetString(src, tempStr);

            tempStr = m_SeriesList.GetItemAt(dest).Caption;
            m_SeriesList.GetItemAt(dest).Caption = m_SeriesList.GetItemAt(src).Caption;
            m_SeriesList.GetItemAt(src).Caption = tempStr;

            if (hasYvalue)
            {
                tempStr = seriesYvalues.GetString(dest);
                seriesYvalues.SetString(dest, seriesYvalues.GetString(src));
                seriesYvalues.SetString(src, tempStr);
            }
            if (hasBubbleSize)
            {
                tempStr = seriesBubbleSizes.GetString(dest);
                seriesBubbleSizes.SetString(dest, seriesBubbleSizes.GetString(src));
                seriesBubbleSizes.SetString(src, tempStr);
            }
        }        

        /// <summary>
        /// Mirror of the Down handler: it returns at row 0, swaps with the row above and reports
        /// false as the direction flag.
        /// </summary>
        void m_UpBtn_Commanding(object sender, EventArgs e)
        {
            int index = m_SeriesList.SelectedIndex;
            if (index == 0)
            {
                return;
            }

            int tagsrc = System.Convert.ToInt32(m_SeriesList.SelectedItem.Tag);
            int tagdest = System.Convert.ToInt32(m_SeriesList.GetItemAt(index - 1).Tag);
            SwapSeriesData(index, index - 1);
            m_SeriesList.SelectedIndex -= 1;
            if (this.ChangeOrderSeries != null)
            {
                ChangeOrderSeries(tagsrc, tagdest, false);
            }
            ChangeControlState();
        }
        /// <summary>
        /// Deletes the selected series from the list and the arrays, then picks a new selection. If
        /// the list is now empty, nothing is selected and the per-series editors are blanked. If
        /// the deleted row was last, the new last row is selected; otherwise the same index, which
        /// now holds the following series. With three series, deleting index 2 selects 1 and
        /// deleting index 0 selects 0.
        /// </summary>
        void m_DelBtn_Commanding(object sender, EventArgs e)
        {
            int index = m_SeriesList.SelectedIndex;

            if(index < 0)
            {
                return;
            }

            m_SeriesList.RemoveItemAt(index);
            DeleteSeriesData(index);

            if (m_SeriesList.ItemsCount == 0)
            {
                m_SeriesList.SelectedIndex = -1;
                foreach (String key in m_KeyList.GetRange(2, m_KeyList.Count - 2))
                {
                    m_ControlDic[key].m_PickRangePanel.Text = "";
                }
            }
            else if (m_SeriesList.ItemsCount == index)
            {
                m_SeriesList.SelectedIndex = index - 1;
            }
            else
            {
                m_SeriesList.SelectedIndex = index;
            }

            // DelSeries receives the list position, not the Tag.
            if (this.DelSeries != null)
            {
                DelSeries(index);
            }

            ChangeControlState();
        }

        /// <summary>
        /// Shifts every later entry down by one, then shrinks each array by one. The loop bound
        /// comes from seriesDatas, so all arrays are taken to have its length. With four entries
        /// and selectedIndex 1, entries 2 and 3 move to 1 and 2, and the count becomes 3.
        /// </summary>
        void DeleteSeriesData(int selectedIndex)
        {
            for (int loop = selectedIndex; loop < seriesDatas.GetCount() - 1; ++loop)
            {
                seriesDatas.SetString(loop, seriesDatas.GetString(loop + 1));
                seriesNames.SetString(loop, seriesNames.GetString(loop + 1));
                if (hasYvalue)
                {
                    seriesYvalues.SetString(loop, seriesYvalues.GetString(loop + 1));
                }
                if (hasBubbleSize)
                {
                    seriesBubbleSizes.SetString(loop, seriesBubbleSizes.GetString(loop + 1));
                }
            }

            seriesDatas.SetCount(seriesDatas.GetCount() - 1);
            seriesNames.SetCount(seriesNames.GetCount() - 1);
            if (hasYvalue)
            {
                seriesYvalues.SetCount(seriesYvalues.GetCount() - 1);
            }
            if (hasBubbleSize)
            {
                seriesBubbleSizes.SetCount(seriesBubbleSizes.GetCount() - 1);
            }
        }

        /// <summary>
        /// Appends a series at position count, the current item count. The series count in Set
        /// becomes count + 1, the name and data arrays get an empty entry, and the list gets a
        /// generated name with count as third argument and becomes selected. The per-series editors
        /// are then blanked and seeded with the literal {1}: in the Y field for XY and bubble
        /// charts, in the X field otherwise.
        /// </summary>
        void m_AddBtn_Commanding(object sender, EventArgs e)
        {
            int count = m_SeriesList.ItemsCount;
            Set.SetInt((int)ItemId.ID_SERIES_COUNT, 5, count + 1);
            seriesNames.SetCount(count + 1);
            seriesNames.SetString(count, "");
            seriesDatas.SetCount(count + 1);
            seriesDatas.SetString(count, "");
            m_SeriesList.AddItem(new Data(GetSeriesName(count), null, count));

            m_SeriesList.SelectedIndex = count;
            foreach (String key in m_KeyList.GetRange(2, m_KeyList.Count - 2))
            {
                m_ControlDic[key].m_PickRangePanel.Text = "";
            }

            if (hasYvalue)
            {
                m_ControlDic["Y_Value"].m_PickRangePanel.Text = "{1}";
                validYValue = "{1}";
                seriesYvalues.SetCount(count + 1);
                seriesYvalues.SetString(count, "{1}");
			}
            else
            {
                m_ControlDic["X_Value"].m_PickRangePanel.Text = "{1}";
                validXValue = "{1}";
                // Repeats the SetCount done above, so the length stays count + 1 and only the
                // entry changes from empty to {1}.
                seriesDatas.SetCount(count + 1);
                seriesDatas.SetString(count, "{1}");
            }

            if (hasBubbleSize)
            {
                m_ControlDic["Bubble_Size"].m_PickRangePanel.Text = "{1}";
                validBubble = "{1}";

                // 버블 차트에서는 Category(X값)와 Series(계열)의 이름이 같이 변경되므로 XValue와 Category 모두 첫 번째 계열의 값으로 나오도록 함
                seriesBubbleSizes.SetCount(count + 1);
                seriesBubbleSizes.SetString(count, "{1}");
                // Reads entry 0 of seriesDatas, so the new series starts with the same X source
                // and category text as the first series.
                if (m_SeriesList.ItemsCount > 0)
                {
                    m_ControlDic["X_Value"].m_PickRangePanel.Text = seriesDatas.GetString(0);
                    validXValue = seriesDatas.GetString(0);
                    m_ControlDic["Category_Axis"].m_PickRangePanel.Text = seriesDatas.GetString(0);
                    validCategory = seriesDatas.GetString(0);
                    seriesDatas.SetCount(count + 1);
                    seriesDatas.SetString(count, seriesDatas.GetString(0));
                }
            }

            // Subscribers are told after the arrays already hold the new entry; ChangeControlState
            // then refills the editors from those arrays.
            if (AddSeries != null)
            {
                AddSeries();
            }

            ChangeControlState();
            // For charts with neither Y nor bubble fields, the category editor is enabled once a
            // series exists, matching the hasX rule in InitControl.
            if (!hasBubbleSize && !hasYvalue)
            {
                m_ControlDic["Category_Axis"].m_PickRangePanel.IsEnabled = true;
            }
        }

        /// <summary>
        /// Builds the default series name from the IDS_DEFAULT_SERIES_NAME resource. It turns a
        /// C-style %d into a .NET format item and numbers from 1, so cnt 0 gives 1.
        /// </summary>
        string GetSeriesName(int cnt)
        {
            String formatSeriesName = Engine.StringManager.GetString("IDS_DEFAULT_SERIES_NAME", false);
            formatSeriesName = formatSeriesName.Replace("%d", "{0:d}");
            return string.Format(formatSeriesName, cnt + 1);
        }

        /// <summary>
        /// Fills the per-series editors and their last valid values for the newly selected row; for
        /// bubble charts the category editor copies the X text. ChangeControlState then updates the
        /// buttons and fills the same editors again.
        /// </summary>
        void m_SeriesList_Commanding(object sender, EventArgs e)
        {
            m_ControlDic["Series_Name"].m_PickRangePanel.Text = seriesNames.GetString(m_SeriesList.SelectedIndex);
            validSeries = seriesNames.GetString(m_SeriesList.SelectedIndex);

            m_ControlDic["X_Value"].m_PickRangePanel.Text = seriesDatas.GetString(m_SeriesList.SelectedIndex);
            validXValue = seriesDatas.GetString(m_SeriesList.SelectedIndex);

            if (hasYvalue)
            {
                m_ControlDic["Y_Value"].m_PickRangePanel.Text = seriesYvalues.GetString(m_SeriesList.SelectedIndex);
                validYValue = seriesYvalues.GetString(m_SeriesList.SelectedIndex);
            }
            if (hasBubbleSize)
            {
                m_ControlDic["Bubble_Size"].m_PickRangePanel.Text = seriesBubbleSizes.GetString(m_SeriesList.SelectedIndex);
                validBubble = seriesBubbleSizes.GetString(m_SeriesList.SelectedIndex);
            }

            if (Set.GetInt((int)ItemId.ID_CHART_TYPE) == ChartTypeBubble)
            {
                m_ControlDic["Category_Axis"].m_PickRangePanel.Text = m_ControlDic["X_Value"].m_PickRangePanel.Text;
                validCategory = m_ControlDic["X_Value"].m_PickRangePanel.Text;
            }

            ChangeControlState();
        }

        /// <summary>
        /// Public entry for refreshing after the range or direction has been applied elsewhere.
        /// True rebuilds the whole list and editors from Set. False only refreshes the data range
        /// text and its last valid value, and enables the direction radios only for a non-empty
        /// range.
        /// </summary>
        public void ChangeRangeAndDirectionStatus(bool isChangedRange)
        {
            if (isChangedRange)
            {
                InitControl();
                ChangeControlState();
            }
            else
            {
                String range = "";
                if (Set.ItemExist((int)ItemId.ID_RANGES))
                {
                    range = Set.GetString((int)ItemId.ID_RANGES);
                }

                if (!range.Equals(""))
                {
                    m_DirectionCol.IsEnabled = true;
                    m_DirectionRow.IsEnabled = true;
                }
                else
                {
                    m_DirectionCol.IsEnabled = false;
                    m_DirectionRow.IsEnabled = false;
                }

                m_ControlDic["Data_Range"].m_PickRangePanel.Text = range;
                validRange = range;
            }
        }

        /// <summary>
        /// Hides or shows a label and its panel together; a null set is ignored.
        /// </summary>
        void SetVisiblityPickRangeEditSet(PickRangeEditSet set, AttrType.Visibility visiblilty)
        {
            if (set == null)
            {
                return;
            }
            set.m_Label.Visibility = visiblilty;
            set.m_PickRangePanel.Visibility = visiblilty;
        }

        /// <summary>
        /// Pairs the caption label and range panel found for one key.
        /// </summary>
        private class PickRangeEditSet
        {
            public PickRangePanel  m_PickRangePanel;
            public Label m_Label;
        }

        /// <summary>
        /// Integer arguments are series Tags, except that DelSeries gets a list position and
        /// ChangeSeriesDirection gets 1 for rows and 0 for columns. ChangeOrderSeries adds true for
        /// a downward move.
        /// </summary>
        public event Action AddSeries;
        public event Action<int> DelSeries;
        public event Action<int> ChangeSeriesDirection;
        public event Action<String> ChangeDataRange;
        public event Action<int, String> ChangeCategoryAxis;
        public event Action<int, int, bool> ChangeOrderSeries;
        public event Action<int, String> ChangeXvalue;
        public event Action<int, String> ChangeName;
        public event Action<int, String> ChangeBubbleSize;
        
        /// <summary>
        /// Set to true by the TextChanged handler when the matching editor's text changes.
        /// </summary>
        public bool  changedRange
        {
            get;
            set;
        }

        public bool  changedCategory
        {
            get;
            set;
        }

        public bool changedXValue
        {
            get;
            set;
        }

        public bool changedYValue
        {
            get;
            set;
        }

        public bool changedBubbleSize
        {
            get;
            set;
        }

        public bool changedSeries
        {
            get;
            set;
        }

        /// <summary>
        /// Only a DialogResult of false is handled; null and true are left alone. In that case the
        /// result is forced to true and -1 is written as the chart type, so the cancellation is
        /// carried by that Set value instead of by the dialog result.
        /// </summary>
        protected override void OnClosing()
        {
            // Reads the result through the native WPF window behind this dialog.
            bool? dialogResult = ((Window)(this.GetNativeImpl() as DialogImpl)).DialogResult;

            if (!dialogResult.GetValueOrDefault()
                && dialogResult.HasValue)
            {
                //Cancel을 누른 상황
                ((Window)(this.GetNativeImpl() as DialogImpl)).DialogResult = true;
                Set.SetInt((int)ItemId.ID_CHART_TYPE, 5, -1);
            }           
        }
    }
}

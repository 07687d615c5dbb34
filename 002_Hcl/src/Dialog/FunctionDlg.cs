/*
 * A function-insertion wizard. The left side lists functions by category or by a case-insensitive
 * search. The right side holds one row per parameter: a header, a range-pickable edit, and a "=
 * value" label. Choosing a function sends the shared parameter set Set to the host's GetFuncInfo
 * handler, rebuilds the rows from the reply, evaluates each argument through the formula-result
 * handlers, builds the call text in msFormula and pushes it into the cell with SetEditText. Most
 * host events are invoked without null checks, so the host must attach them before the dialog
 * initialises. OK stores the function name and argument count in Set and inserts the function; a
 * close without OK calls EndEdit(false).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Panels;
using Hnc.Controls.Widgets;
using Hcl.Widgets;
using AttrType = Hnc.Controls.AttrType;

namespace Hcl.Dialog
{
    // 函数向导
    internal class FunctionDlg : HclRangePickableDlg, HclAppModule.IHclFuncParamDialogSiteCli
    {
        /// <summary>
        /// Size of every per-parameter array. CreateDynamicControls builds this many rows up front,
        /// and the rows are reused for every function the user picks.
        /// </summary>
        private const int FUNCWIZ_MAX_PARAMS = 256;

        //Last group(function)index for finding results.
        private const int FIND_RESULT_INDEX = 13;
        //
        // Parameter types
        //
        private const int FPD_PARAMTYPE_NUMBER = 0;
        /// <summary>
        /// These codes are compared against maParamsTypes. SetParam uses them to pick the
        /// placeholder shown for an empty argument. The edit's LostFocus handler uses them to
        /// decide whether to wrap text in quotes. Codes 5 to 8 have no constant, so SetParam's
        /// default branch shows them with the number placeholder.
        /// </summary>
        private const int FPD_PARAMTYPE_STRING = 1;
        private const int FPD_PARAMTYPE_LOGICAL = 2;
        private const int FPD_PARAMTYPE_RANGEREF = 3;
        private const int FPD_PARAMTYPE_ARRAY = 4;
        private const int FPD_PARAMTYPE_ALL = 9;        

        /// <summary>
        /// The handler writes the evaluated text into result and returns whether evaluation
        /// succeeded. Every call in this class passes an empty activeCell and true for both
        /// getArrayStr and local.
        /// </summary>
        public delegate bool GetFormulaResultRef(ref string result, string formula, string activeCell, bool getArrayStr, bool local);
        /// <summary>
        /// Same contract as GetFormulaResultRef, plus the function name and the zero-based argument
        /// index. GetParamResultValue uses it as a fallback after plain evaluation of an argument
        /// has failed.
        /// </summary>
        public delegate bool GetParamFormulaResultRef(ref string result, string szFunc, int nParam, string formula, string activeCell, bool getArrayStr, bool local);

        /// <summary>
        /// Only the layout file is passed to the base here. The controls are looked up and wired
        /// later, in OnInitDialog.
        /// </summary>
        public FunctionDlg(Engine engine)
            : base(engine, "hcell_insert_function_dlg.xml")
        {
        }
        /// <summary>
        /// Guarded by the disposed flag, so a second call returns at once. With disposing true, it
        /// detaches the host handlers first and then disposes the parameter-row widgets this class
        /// created itself. Widgets found in the layout are only released by nulling the field.
        /// base.Dispose runs before the flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                // Dropping the handlers first means no host callback can be reached while the
                // widgets below are being torn down.
                this.UnregisterEvent();
                this.editFuncSearch = null;
                this.listFuncCategory = null;
                this.listFuncName = null;
                this.linearParams = null;
                this.groupFunc = null;
                this.leftGroup = null;
                this.bottomGroupBox = null;
                this.labelResult = null;
                this.lableFuncDesc = null;
                this.labelParams = null;

                // Each parallel array holds controls built in CreateDynamicControls. Null slots
                // are skipped, so a partly built set of rows can still be disposed.
                if (this.itemParams != null)
                {
                    foreach (Linear child in this.itemParams)
                    {
                        if(child != null) {child.Dispose();}
                    }
                    this.itemParams = null;
                }

                if (this.editParam != null)
                {
                    foreach (PickRangePanel child in this.editParam)
                    {
                        if(child != null) { child.Dispose();}
                    }
                    this.editParam = null;
                }

                if (this.labelHeader != null)
                {
                    foreach (Label child in this.labelHeader)
                    {
                        if(child != null) { child.Dispose();}
                    }
                    this.labelHeader = null;
                }

                if (this.labelValue != null)
                {
                    foreach (Label child in this.labelValue)
                    {
                        if(child != null) {child.Dispose();}
                    }
                    this.labelValue = null;
                }

                if (this.borderValue != null)
                {
                    foreach (Linear child in this.borderValue)
                    {
                        if(child != null) {child.Dispose();}
                    }
                    this.borderValue = null;
                }
                
                this.vscroll = null;
                this.buttonOk = null;

                // The name list is cleared before the reference is dropped. It is rebuilt only by
                // CollectAllFuncNames in OnInitDialog.
                if (this.allFuncNames != null)
                {
                    this.allFuncNames.Clear();
                    this.allFuncNames = null;
                }

                this.msFuncName = null;
                this.msFuncDesc = null;
                this.msParamsInfo = null;
                this.msHelpString = null;
                this.msPreviewDef = null;
                this.msFormula = null;
                this.msResult = null;
                this.maParamsTypes = null;
            }
            base.Dispose(disposing);
            disposed = true;
        }

        /// <summary>
        /// Inside the class, the field-like events can simply be set to null. For the two
        /// custom-delegate events, each entry of the invocation list is removed one at a time until
        /// the event is empty.
        /// </summary>
        private void UnregisterEvent()
        {
            this.LoadRecentFuncList = null;
            this.ConvertFuncName = null;
            this.GetFuncIdFromName = null;
            this.GetFuncInfo = null;
            this.SetEditText = null;
            this.GetFuncParamDesc = null;
            this.GetFuncParamsInfo = null;
            this.GetDoc = null;
            this.EndEdit = null;
            if (this.GetFormulaResult != null)
            {
                Delegate[] delegates = this.GetFormulaResult.GetInvocationList();
                foreach (Delegate dlg in delegates)
                {
                    this.GetFormulaResult -= dlg as GetFormulaResultRef;
                }
            }

            if (this.GetParamFormulaResult != null)
            {
                Delegate[] delegates = this.GetParamFormulaResult.GetInvocationList();
                foreach (Delegate dlg in delegates)
                {
                    this.GetParamFormulaResult -= dlg as GetParamFormulaResultRef;
                }
            }
        }

        /// <summary>
        /// 事件：加载函数向导备选列表
        /// </summary>
        public event Action<HncParameterSetModule.HncParameterSet> LoadRecentFuncList;

        /// <summary>
        /// 事件：转换函数名（添加或者去掉'_'）
        /// </summary>
        public event Func<string, bool, string> ConvertFuncName;

        /// <summary>
        /// 事件：获取函数ID
        /// </summary>
        public event Func<string, int> GetFuncIdFromName;

        /// <summary>
        /// 事件：获取函数信息
        /// </summary>
        public event Func<HncParameterSetModule.HncParameterSet, bool> GetFuncInfo;

        /// <summary>
        /// 事件：设置文本框内容
        /// </summary>
        public event Action<string,int,int> SetEditText;

        /// <summary>
        /// 事件：获取函数参数描述
        /// </summary>
        public event Func<string,int,int,string> GetFuncParamDesc;

        /// <summary>
        /// Called by GetRangeValue and GetResultValue, with no null check, so a handler must be
        /// attached before any argument or result is evaluated.
        /// </summary>
        public event GetFormulaResultRef GetFormulaResult;

        /// <summary>
        /// Called only by GetParamResultValue, together with msFuncName and the argument index.
        /// </summary>
        public event GetParamFormulaResultRef GetParamFormulaResult;

        /// <summary>
        /// 事件：获取函数参数相关信息
        /// </summary>
        public event Action<HncParameterSetModule.HncParameterSet> GetFuncParamsInfo;

        /// <summary>
        /// 事件：传递Document
        /// </summary>
        public event Func<HclAppModule.HclDocProxy> GetDoc;

        /// <summary>
        /// 事件：结束事件
        /// </summary>
        public event Action<bool> EndEdit;

        /// <summary>
        /// Data-source keys, one per function group. The category combo is laid out as index 0
        /// (recent functions), index 1 (all functions), then indexes 2 to 12 for these 11 groups,
        /// which is why GetFuncCategory returns i + 2. With those 13 entries, the search category
        /// lands at FIND_RESULT_INDEX 13.
        /// </summary>
        private string[] funcGroupDataSource =  
        {
			"IDD_FinanceFunction",
			"IDD_StringFunction",
			"IDD_SearchFunction",
			"IDD_LogicalFunction",
			"IDD_DateTimeFunction",
			"IDD_MathFunction",
			"IDD_TrigonometricFunction",
			"IDD_StatisticFunction",
			"IDD_InformationFunction",
			"IDD_ScienceFunction",
			"IDD_DatabaseFunction"
		};
        /// <summary>
        /// These are assigned in OnInitDialog by id lookup with 'as'. A missing id leaves the field
        /// null.
        /// </summary>
        private Hnc.Controls.Widgets.Edit editFuncSearch = null;
        private Hnc.Controls.Widgets.Combo listFuncCategory = null;
        private Hnc.Controls.Widgets.List listFuncName = null;
        private Hnc.Controls.Panels.Linear linearParams = null;
        private Hnc.Controls.Panels.GroupBox groupFunc = null;
        private Hnc.Controls.Panels.GroupBox leftGroup = null;
        private Hnc.Controls.Panels.GroupBox bottomGroupBox = null;
        private Hnc.Controls.Widgets.Edit labelResult = null;
        private Hnc.Controls.Widgets.Edit lableFuncDesc = null;
        private Hnc.Controls.Widgets.Label labelParams = null;
        /// <summary>
        /// Parallel arrays indexed by argument number. Slot i of each array belongs to parameter
        /// row i, and maParamsTypes[i] holds that argument's type code.
        /// </summary>
        private Hnc.Controls.Panels.Linear[] itemParams = null;
        private PickRangePanel[] editParam = null;
        private Hnc.Controls.Widgets.Label[] labelHeader = null;
        private Hnc.Controls.Panels.Linear[] borderValue = null;
        private Hnc.Controls.Widgets.Label[] labelValue = null;
        private Hnc.Controls.Panels.Scroll vscroll = null;
        private Hnc.Controls.Widgets.Button buttonOk = null;

        /// <summary>
        /// The sorted captions of every group, used by the "all" category and by the search box. A
        /// name listed in more than one group appears more than once.
        /// </summary>
        private List<string> allFuncNames = null;
        /// <summary>
        /// The selected category index. OnOK and OnCancel write it to app property 132u, and
        /// SetFormulaInfo reads it back, so the wizard reopens on the last category.
        /// </summary>
        private int mnFuncGroup = 0;
        private const int leftMargin = 6;
        /// <summary>
        /// Zero means no valid function is chosen. The OK button is enabled only while it is
        /// greater than zero, and UpdateFormula and UpdateResult do nothing useful at zero.
        /// </summary>
        private int mnFuncID = 0;
        private string msFuncName = null;
        private string msFuncDesc = null;
        private string msParamsInfo = null;
        private string msHelpString = null;
        private string msPreviewDef = null;
        /// <summary>
        /// The total, optional and repeatable argument counts reported by GetFuncInfo. Total minus
        /// optional is the number of required arguments.
        /// </summary>
        private int mnTotalParams = 0;
        private int mnOptionParams = 0;
        private int mnRepeatParams = 0;
        /// <summary>
        /// Index of the row whose edit last had focus, or -1. While it is -1, editParam_TextChanged
        /// ignores edits.
        /// </summary>
        private int mnCurParam = -1;
        private string msFormula = null;
        private string msResult = null;
        private int[] maParamsTypes = null;
        /// <summary>
        /// The caret or selection range of the focused argument, expressed as offsets into
        /// msFormula. UpdateFormula computes it, and it is -1 when no focused argument was written.
        /// </summary>
        private int mnSelStart = -1;
        private int mnSelEnd = -1;
        private int mnUsedParams = -1;
        /// <summary>
        /// One past the index of the last non-empty argument, so empty arguments before it are
        /// counted. For example, only the third edit filled gives 3.
        /// </summary>
        private int mnInputedParams = 0;

        private bool mbActionFocused = false;
        /// <summary>
        /// Set once the hidden rows have been revealed by ShowAllitemParams. ResetDynamicControls
        /// and CreateDynamicControls clear it so the rows can be revealed again.
        /// </summary>
        private bool mIsShowAll = false;
        private bool disposed = false;

        /// <summary>
        /// Order matters here. The controls are found and their events wired first. The name list
        /// is collected before InitDialog because the "all" category reads allFuncNames. The dialog
        /// registers with the engine proxy before the first fill so the engine can reach it during
        /// that fill.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            leftGroup = this.Find("IDC_LeftGroupBox", true) as Hnc.Controls.Panels.GroupBox;
            bottomGroupBox = this.Find("IDC_BottomGroupBox", true) as Hnc.Controls.Panels.GroupBox;
            editFuncSearch = this.Find("IDC_FunctionSearch", true) as Hnc.Controls.Widgets.Edit;
            listFuncCategory = this.Find("IDC_FunctionCategory", true) as Hnc.Controls.Widgets.Combo;
            listFuncName = this.Find("IDC_Funtions", true) as Hnc.Controls.Widgets.List;
            linearParams = this.Find("IDC_FuntionParams", true) as Hnc.Controls.Panels.Linear;
            groupFunc = this.Find("IDC_FunctionTitle", true) as Hnc.Controls.Panels.GroupBox;
            labelResult = this.Find("IDC_FunctionResult", true) as Hnc.Controls.Widgets.Edit;
            lableFuncDesc = this.Find("IDC_FunctionDesc", true) as Hnc.Controls.Widgets.Edit;
            buttonOk = this.Find("IDC_Ok", true) as Hnc.Controls.Widgets.Button;
            vscroll = this.Find("IDC_VScrollParams", true) as Hnc.Controls.Panels.Scroll;
            listFuncCategory.Commanding += FunctionCategory_Change;
            listFuncName.Commanding += Functions_Click;
            editFuncSearch.TextChanged += editFunctionSearch_Change;
            editFuncSearch.LostFocus += editFunctionSearch_LostFocus;

            vscroll.ScrollChanged += vscroll_ScrollChanged;

            CollectAllFuncNames();

            mbActionFocused = true;
            // Makes this dialog the engine's current function-parameter dialog. OnOK and OnCancel
            // clear it again by passing null.
            HclAppModule.HclEngineProxy.GetInstance().SetFuncParamDlg(this);
            InitDialog();
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
        }

        /// <summary>
        /// vscroll滚动事件.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void vscroll_ScrollChanged(object sender, System.Windows.Controls.ScrollChangedEventArgs e)
        {
            //滚动条出现.
            if (sender is System.Windows.Controls.ScrollViewer && ((System.Windows.Controls.ScrollViewer)sender)
                .ComputedVerticalScrollBarVisibility == System.Windows.Visibility.Visible && (!this.IsPickRangeMode) && mnCurParam != -1)
            {
                // This runs only when the parameter scroll viewer has just shown its vertical bar,
                // the dialog is not picking a range, and some argument row has had focus. At that
                // point every row is unhidden instead of waiting for focus to move row by row.
                this.ShowAllitemParams();
            }
        }

        /// <summary>
        /// 显示所有属性面板.在尝试显示隐藏的属性面板后执行这个方法.
        /// </summary>
        private void ShowAllitemParams()
        {
            //已经设置为显示属性面板,不再做处理.
            if (this.mIsShowAll == true)
            {               
                // Return early so the visibility changes are queued only once per set of rows.
                return;
            }
            foreach (Widget widget in this.linearParams.Children)
            {
                // The visibility change is queued on the dispatcher at Loaded priority, so it
                // applies after the current layout pass. itemParam is declared inside the loop, so
                // each queued lambda gets its own row.
                var itemParam = (Linear)widget;
                //控件加入到消息队列中,保证页面加载完成后设置可见属性.
                this.GetNativeImpl().Dispatcher.BeginInvoke(new Action(() => { itemParam.Visibility = AttrType.Visibility.Visible; }), 
                    System.Windows.Threading.DispatcherPriority.Loaded, null);
            }
            //记录已经将隐藏的属性面板设置为显示.
            this.mIsShowAll = true;
        }

        /// <summary>
        /// The formula and cell text are rebuilt without extending to the focused argument. Then
        /// the function name and mnInputedParams are written into Set before InsertFunction reads
        /// it. Unregistering from the engine and saving the category happen before the base class
        /// closes the dialog.
        /// </summary>
        protected override void OnOK()
        {
            UpdateFormula(false);
            UpdateCellText(false);
            Set.SetString(16386, msFuncName);
            Set.SetInt(16388, 5, mnInputedParams);
            HclAppModule.HclEngineProxy.GetInstance().SetFuncParamDlg(null);

            HclDlgApp.Instance.AppProperty.SetProperty(132u, mnFuncGroup);

            this.GetDocument().InsertFunction(Set);

            base.OnOK();
        }

        /// <summary>
        /// Cancel skips the insertion but still unregisters from the engine and saves the category,
        /// just as OK does.
        /// </summary>
        protected override void OnCancel()
        {
            HclAppModule.HclEngineProxy.GetInstance().SetFuncParamDlg(null);
            HclDlgApp.Instance.AppProperty.SetProperty(132u, mnFuncGroup);
            base.OnCancel();
        }
        /// <summary>
        /// DialogResult is null or false whenever the dialog closes without OK, for example on
        /// Cancel or the window close button. In those cases the host's EndEdit handler is told
        /// false. It is invoked without a null check.
        /// </summary>
        protected override void OnClosed()
        {
            if(!DialogResult.HasValue || (DialogResult == false))
            {
                EndEdit(false);
            }

            base.OnClosed();
        }

        /// <summary>
        /// 初始化对话框，对各个控件进行初始化
        /// </summary>
        private void InitDialog()
        {
            // Categories must exist before SetFormulaInfo selects one, and the rows must exist
            // before UpdateAll writes argument text into them.
            FillFuncCategoryList();
            CreateDynamicControls();
            SetFormulaInfo(true);
        }

        /// <summary>
        /// 收集所有的函数名
        /// </summary>
        private void CollectAllFuncNames()
        {
            // Captions from all 11 groups are appended in group order and then sorted with the
            // default string comparer.
            allFuncNames = new List<string>();

            for (int i = 0; i < funcGroupDataSource.Count(); i++)
            {
                DataSource list = HclDlgApp.DataSourceManager.GetAt(funcGroupDataSource[i]);
                for (int j = 0; j < list.Count; j++)
                {
                    Data item = list.GetAt(j);
                    allFuncNames.Add(item.Caption);
                }
            }

            allFuncNames.Sort();
        }

        /// <summary>
        /// 类别下拉菜单改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FunctionCategory_Change(object sender, System.EventArgs e)
        {
            // This stores whatever index was chosen, including the search category.
            // FillFuncNameList returns at once for that index, so the search results stay in the
            // list.
            mnFuncGroup = listFuncCategory.SelectedIndex;
            FillFuncNameList(mnFuncGroup);
        }

        /// <summary>
        /// 函数列表选项发生改变
        /// </summary>
        private void Functions_Click(object sender, System.EventArgs e)
        {
            // The ID is reset so UpdateAll looks it up again from the new name. When nothing is
            // selected, the name becomes empty, GetFuncInfo is asked about ID 0, and the rows fall
            // back to the "function empty" placeholder.
            mnFuncID = 0;
            if(listFuncName.SelectedItem!= null)
                msFuncName = listFuncName.SelectedItem.Caption;
            else
                msFuncName="";

            Set.SetString(16386, msFuncName); 

            UpdateAll(true);
        }

        /// <summary>
        /// 搜索函数文本发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editFunctionSearch_Change(object sender, System.Windows.RoutedEventArgs e)
        {
            // Only typing by the user counts. Text changes made while the box lacks focus are
            // ignored.
            if (!this.editFuncSearch.IsFocused)
            {
                return;
            }
            listFuncName.RemoveAll();
            string findResult = Engine.StringManager.GetString("IDS_SearchResult");
            // The search category is appended only while the combo has exactly 13 entries, so
            // repeated typing never adds a second copy.
            if (listFuncCategory.ItemsCount == FIND_RESULT_INDEX)
            {
                listFuncCategory.AddItem(new Hnc.Controls.Data(findResult, null, null));
            }
            string searchTarget = this.editFuncSearch.Text;
            // A non-empty query switches to the search category and lists every name containing
            // it, ignoring case. For example, "if" matches any name that has "IF" anywhere in it.
            // An empty query goes back to the remembered category.
            if (searchTarget.Length > 0)
            {
                listFuncCategory.SelectedIndex = FIND_RESULT_INDEX;
                foreach (string it in allFuncNames)
                {
                    if (it.IndexOf(this.editFuncSearch.Text,StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        listFuncName.AddItem(new Data(it));
                    }
                }
            }
            else
            {
                listFuncCategory.SelectedIndex = mnFuncGroup;
                FillFuncNameList(mnFuncGroup);
            }
        }
        /// <summary>
        /// 搜索函数文本失去焦点，如果无值，则清除搜索结果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editFunctionSearch_LostFocus(object sender, RoutedEventArgs e)
        {
            // When the search box loses focus with text still in it, the results stay. When it is
            // empty, the search category is removed. ClearSearchResult removes it only if it is
            // not the one selected.
            if(this.editFuncSearch.Text.Length == 0)
            {
                ClearSearchResult();
            }
        }
        /// <summary>
        /// 参数值改变的事件
        /// </summary>
        /// <param name="param"></param>
        private void editParam_TextChanged(object sender, RoutedEventArgs e)
        {
            // Edits are ignored until a row has taken focus, because mnCurParam stays -1 before
            // that. This also stops the text assignments in UpdateAll from starting evaluation.
            if(sender == null || !(sender is Hnc.Controls.Widgets.Edit))
            {
                return;
            }
            Hnc.Controls.Widgets.Edit edParam = sender as Hnc.Controls.Widgets.Edit;

            if (mnCurParam != -1)
            {
                // SetParam has already written "= ..." into the label. When evaluation fails, the
                // label is cleared, and the formula, cell text and result are still refreshed with
                // the new text.
                if (!SetParam(mnCurParam, edParam.Text, false))
                {
                    labelValue[mnCurParam].Caption = "";
                }

                UpdateFormula(false);

                UpdateCellText(false);
                UpdateResult();
            }
        }

        /// <summary>
        /// 参数编辑框获得焦点所触发的事件
        /// </summary>
        /// <param name="param"></param>
        private void editParam_GotFocus(object sender, RoutedEventArgs e)
        {
            // The row is found by comparing each panel's inner edit with the sender. No match
            // leaves mnCurParam at -1, and the description then shows the preview form.
            if (sender == null || !(sender is Hnc.Controls.Widgets.Edit))
            {
                return;
            }
            Hnc.Controls.Widgets.Edit edParam = sender as Hnc.Controls.Widgets.Edit;

            mnCurParam = -1;
            for (int i = 0; i < mnTotalParams; i++)
            {
                //处理存在pick按钮的参数事件
                if (editParam[i].GetPickRangeEdit().Equals(edParam))
                {
                    mnCurParam = i;

                    // Focusing a row reveals the next hidden row, so optional arguments appear one
                    // at a time. For example, with 5 arguments of which 3 are optional, rows 0 to
                    // 2 start visible, and focusing row 2 reveals row 3.
                    if (i + 1 < mnTotalParams)
                    {
                        Widget nextItem = linearParams.GetAt(i + 1);
                        if (nextItem != null && (nextItem.Visibility == AttrType.Visibility.Hide))
                        {
                            nextItem.Visibility = AttrType.Visibility.Visible;
                        }
                    }
                    break;
                }
            }
            UpdateCurParamDesc();
        }

        /// <summary>
        /// Used as a test of whether the text evaluates as a reference or expression. On failure,
        /// result is forced back to an empty string and false is returned.
        /// </summary>
        private bool GetRangeValue(string sRange, ref string sResult)
        {
            if (!this.GetFormulaResult(ref sResult, sRange, "", true, true))
            {
                sResult = "";
                return false;
            }
            return true;
        }

        /// <summary>
        /// On failure, any message the handler wrote is kept. If it wrote nothing, the localized
        /// invalid-formula text is used. Either way the caller still shows sResult.
        /// </summary>
        private bool GetResultValue(string sFormula, ref string sResult)
        {
            if (!this.GetFormulaResult(ref sResult, sFormula, "", true, true))
            {
                if (string.IsNullOrEmpty(sResult))
                {
                    sResult = Engine.StringManager.GetString("IDFS_INVALID_FORMULA");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The fallback evaluation for a single argument. It sends the current function name and
        /// argument index, and fills in the same invalid-formula text when the handler leaves the
        /// result empty.
        /// </summary>
        private bool GetParamResultValue(int nParam, string sFormula, ref string sResult)
        {
            if (!this.GetParamFormulaResult(ref sResult, msFuncName, nParam, sFormula, "", true, true))
            {
                if (string.IsNullOrEmpty(sResult))
                {
                    sResult = Engine.StringManager.GetString("IDFS_INVALID_FORMULA");
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// 参数编辑框失去焦点所触发的事件
        /// </summary>
        /// <param name="param"></param>
        private void editParam_LostFocus(object sender, RoutedEventArgs e)
        {
            // Only events from an Edit are handled, matching the comparison made in
            // editParam_GotFocus.
            if (sender == null || !(sender is Hnc.Controls.Widgets.Edit))
            {
                return;
            }
            Hnc.Controls.Widgets.Edit edParam = sender as Hnc.Controls.Widgets.Edit;

            string sPrefix = "";//没意义，作为参数传给GetRangeValue，为了少改代码吧
            // Text that does not evaluate is wrapped in double quotes, unless the focused argument
            // is numeric or logical. For example, abc typed into a text argument becomes "abc".
            // maParamsTypes.Length is checked before indexing, and empty text is left alone.
            if (edParam.Text.Length != 0 && !GetRangeValue(edParam.Text, ref sPrefix) &&
                mnCurParam != -1 && maParamsTypes.Length > mnCurParam &&
                maParamsTypes[mnCurParam] != FPD_PARAMTYPE_NUMBER && maParamsTypes[mnCurParam] != FPD_PARAMTYPE_LOGICAL)
            {
                edParam.Text ="\"" + edParam.Text + "\"";
            }
        }

        /// <summary>
        /// 向函数分类下拉菜单中装载分类组
        /// </summary>
        private void FillFuncCategoryList()
        {
            // Entries are appended in data-source order. That order must match the index layout
            // that FillFuncNameList and GetFuncCategory assume: 0 recent, 1 all, 2 and up for the
            // groups.
            DataSource funcs = HclDlgApp.DataSourceManager.GetAt("IDD_FunctionClassification");
            for (int i = 0; i < funcs.Count; i++)
            {
                Data data = funcs.GetAt(i);
                listFuncCategory.AddItem(new Data(data.Caption));
            }
        }
        /// <summary>
        /// Returns the combo index of the first group containing the name. For example, a name
        /// found in the third group, at array index 2, returns 4. When no group has it, 0 is
        /// returned, which selects the recent-functions category.
        /// </summary>
        private int GetFuncCategory(string funcName)
        {
            for (int i = 0; i < this.funcGroupDataSource.Count(); i++)
            {
                DataSource list = HclDlgApp.DataSourceManager.GetAt(funcGroupDataSource[i]);
                if (list.GetIndex(funcName) >= 0)
                {
                    return (i + 2);
                }
            }
            return 0;
        }

        /// <summary>
        /// 填充对应的函数分类下拉菜单
        /// </summary>
        private void FillFuncNameList(int nGroupIndex)
        {
            // Returning here keeps the search results shown while the search category is selected.
            if( nGroupIndex == FIND_RESULT_INDEX )
            {
                return;
            }

            ClearSearchResult();
            listFuncName.RemoveAll();
            
            switch (nGroupIndex)
            {
                // The host's LoadRecentFuncList handler fills Set. The names are then read from
                // the array stored under key 16396 and passed through ConvertFuncName with false
                // before being listed.
                case 0://近期使用函数
                    {
                        LoadRecentFuncList( Set );
                        HncParameterSetModule.HncParameterArray recentFunctions = Set.GetItemArray ( 16396 );
                        String sFctName;
                        int count = recentFunctions.GetCount ();
                        for (int i = 0; i < count; i++)
                        {
                            sFctName = recentFunctions.GetString( i );
                            sFctName = ConvertFuncName ( sFctName, false );
                            listFuncName.AddItem(new Data(sFctName));
                        } 
                    }
                    break;
                // The sorted name list from CollectAllFuncNames, including any duplicates.
                case 1://all
                    {
                        if(allFuncNames!=null)
                        {
                            for (int i = 0; i < allFuncNames.Count; i++)
                            {
                                listFuncName.AddItem(new Data(allFuncNames.ElementAt(i)));
                            }
                        }
                    }
                    break;
                default:
                    {
                        // Indexes 2 to 12 map to funcGroupDataSource[index - 2]. Any other index
                        // leaves the list empty.
                        if (nGroupIndex >= 2 && (nGroupIndex - 2) < funcGroupDataSource.Count())
                        {
                            DataSource funcs = HclDlgApp.DataSourceManager.GetAt(funcGroupDataSource[nGroupIndex - 2]);
                            for (int i = 0; i < funcs.Count; i++)
                            {
                                Data data = funcs.GetAt(i);
                                listFuncName.AddItem(new Data(data.Caption));
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Reports true when none of the first mnTotalParams edits has text, or when the rows were
        /// never created.
        /// </summary>
        private bool IsParamsEmpty()
        {
            if (editParam != null)
            {
                for (int i = 0; i < mnTotalParams; i++)
                {
                    if (editParam[i] != null && editParam[i].Text.Length > 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 清除搜索结果
        /// </summary>
        private void ClearSearchResult()
        {
            // The search category is removed only if it exists and is not currently selected, so
            // results the user is viewing are never pulled out from under them.
            if (listFuncCategory.ItemsCount > FIND_RESULT_INDEX && listFuncCategory.SelectedIndex != FIND_RESULT_INDEX)
            {
                listFuncCategory.RemoveItemAt( FIND_RESULT_INDEX );
            }
        }

        /// <summary>
        /// Requires msFuncName to be non-null and the rows to already exist, since the clearing
        /// loop walks all 256 edits. The rows are detached and then re-added: a placeholder label
        /// when there is no function or no arguments, otherwise rows 0 to mnTotalParams - 1.
        /// </summary>
        private void ResetDynamicControls()
        {
            if (this.linearParams == null)
            {
                return;
            }
            //delete all controls
            this.linearParams.DetachAll();
            if (msFuncName.Length == 0)
            {
                this.labelParams.Caption = Engine.StringManager.GetString("IDS_FunctionEmpty");
                this.linearParams.Add(this.labelParams);
            }
            else if (mnTotalParams == 0)
            {
                this.labelParams.Caption = Engine.StringManager.GetString("IDS_FunctionNoParam");
                this.linearParams.Add(this.labelParams);
            }
            else
            {
                for (int i = 0; i < mnTotalParams; i++)
                {
                    // Rows after the first optional one start hidden. For example, with 4
                    // arguments of which 2 are optional, the limit is 2, so rows 0 to 2 show and
                    // row 3 waits for focus on row 2. With no optional arguments, no row is
                    // hidden.
                    if (i > mnTotalParams - mnOptionParams)
                    {
                        itemParams[i].Visibility = Hnc.Controls.AttrType.Visibility.Hide;
                    }
                    else
                    {
                        itemParams[i].Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                    }
                    this.linearParams.Add(itemParams[i]);
                }
            }
            // New rows mean the one-time reveal in ShowAllitemParams must be allowed again.
            this.mIsShowAll = false;
            // Every edit is emptied, not only the visible ones. The inner edit's IsEventLock flag
            // is set around each assignment and released right after.
            for (int i = 0; i < FUNCWIZ_MAX_PARAMS;i++)
            {
                if (editParam[i] != null)
                {
                    editParam[i].GetPickRangeEdit().IsEventLock = true;
                    editParam[i].Text = "";
                    editParam[i].GetPickRangeEdit().IsEventLock = false;
                }
            }
        }
        /// <summary>
        /// Built once: the null checks let a second call reuse the existing rows. Each row holds a
        /// right-aligned header with a minimum width of 95, a range-pick combo wired to this
        /// dialog's handlers, and a value label inside a 100-wide border. Rows are only created and
        /// hidden here; ResetDynamicControls decides which ones are added to the panel.
        /// </summary>
        private void CreateDynamicControls()
        {
            if (this.linearParams == null)
            {
                return;
            }
            //labeParams
            if (this.labelParams == null)
            {
                this.labelParams = new Label(Engine);
                this.labelParams.CaptionVisibility = true;
            }
            if(this.itemParams == null)
            {
                this.itemParams = new Linear[FUNCWIZ_MAX_PARAMS];
                this.editParam = new PickRangePanel[FUNCWIZ_MAX_PARAMS];
                this.labelHeader = new Label[FUNCWIZ_MAX_PARAMS];
                this.labelValue = new Label[FUNCWIZ_MAX_PARAMS];
                this.borderValue = new Linear[FUNCWIZ_MAX_PARAMS];
                this.maParamsTypes = new int[FUNCWIZ_MAX_PARAMS];
            }

            for (int i = 0; i < FUNCWIZ_MAX_PARAMS; i++)
            {
                //create itemParams
                if (this.itemParams[i] == null)
                {
                    itemParams[i] = new Linear ( Engine );
                    itemParams[i].Width = -2;
                    itemParams[i].Vert = false;

                    //add labelHeader to itemParams
                    labelHeader[i] = new Label ( Engine );
                    labelHeader[i].Width = -1;
                    labelHeader[i].Multiline = false;
                    labelHeader[i].TextAlignment = TextAlignment.Right;
                    labelHeader[i].VertAlign = AttrType.VertAlign.Middle;
                    //add a minimum width property to control the last name in the dialog beautiful...
                    labelHeader[i].MinWidth = 95;
                    this.itemParams[i].Add(labelHeader[i]);

                    // add editParam to itemParams
                    editParam[i] = new PickRangePanel ( Engine );
                    editParam[i].ContainerType = ContainerType.Combo;
                    // Connects the pick panel back to this dialog, which implements the
                    // range-pickable dialog base, using option value 34.
                    editParam[i].SetOption ( this, 34 );
                    editParam[i].Width = -2;                    
                    editParam[i].TextChanged += editParam_TextChanged;
                    editParam[i].GotFocus += editParam_GotFocus;
                    editParam[i].LostFocus += editParam_LostFocus;
                    editParam[i].VertAlign = Hnc.Controls.AttrType.VertAlign.Middle;
                    editParam[i].Margin = new System.Windows.Thickness(leftMargin, 0, 0, 0);

                    itemParams[i].Add(editParam[i]);

                    //add labelValue
                    borderValue[i] = new Linear ( Engine );
                    borderValue[i].Width = 100;
                    borderValue[i].Vert = false;
                    borderValue[i].VertAlign = Hnc.Controls.AttrType.VertAlign.Middle;

                    labelValue[i] = new Label ( Engine );
                    labelValue[i].Multiline = false;
                    labelValue[i].DefaultWidth = 100;
                    labelValue[i].Width = -2;
                    labelValue[i].VertAlign = Hnc.Controls.AttrType.VertAlign.Middle;
                    borderValue[i].Add(labelValue[i]);
                    itemParams[i].Add(borderValue[i]);
                }

                // Every row starts hidden, including rows reused from an earlier call.
                this.itemParams[i].Visibility = Hnc.Controls.AttrType.Visibility.Hide;

            }
            // Same clearing pass as in ResetDynamicControls, with the event lock set around each
            // assignment.
            this.mIsShowAll = false;
            for (int i = 0; i < FUNCWIZ_MAX_PARAMS; i++)
            {
                if (editParam[i] != null)
                {
                    editParam[i].GetPickRangeEdit().IsEventLock = true;
                    editParam[i].Text = "";
                    editParam[i].GetPickRangeEdit().IsEventLock = false;
                }
            }

        }

        /// <summary>
        /// Resets the argument count and focus, then fetches the function's details and rebuilds
        /// the rows. After that it copies any preset argument strings into the edits, evaluates
        /// each argument, and refreshes the formula, cell text, result and description in that
        /// order. Because mnCurParam is -1 throughout, the text assignments here do not trigger
        /// editParam_TextChanged work.
        /// </summary>
        private void UpdateAll(bool bUpdateCellText)
        {
            mnTotalParams = 0;
            mnCurParam = -1;

            // retrieve fct ID corresponding to fct name
            if ((mnFuncID == 0) && (msFuncName.Length > 0))
            {
                // The name is resolved to an ID only when no ID is known yet. Functions_Click
                // forces this by clearing mnFuncID first.
                mnFuncID = GetFuncIdFromName(msFuncName);
            }
            if (buttonOk != null)
            {
                this.buttonOk.IsEnabled = (mnFuncID > 0);
            }
            SetFunctionInfo();

            // insert range in the edits
            if(Set.ItemExist(16387))
            {
                HncParameterSetModule.HncParameterArray arrayParams = Set.GetItemArray(16387);
                if (arrayParams != null && arrayParams.GetCount() > 0)
                {
                    // At most one edit per known argument is filled. For example, 4 preset strings
                    // for a 3-argument function fill rows 0 to 2, and each filled row is made
                    // visible even if it is optional.
                    mnUsedParams = System.Math.Min(arrayParams.GetCount(), mnTotalParams);
                    for (int i = 0; i < mnUsedParams; i++)
                    {
                        if (i >= FUNCWIZ_MAX_PARAMS)
                            break;
                        string s = arrayParams.GetString(i);
                        editParam[i].Text = s;
                        itemParams[i].Visibility = Hnc.Controls.AttrType.Visibility.Visible;
                    }
                }
            }

            // update param & edits
            for (int i = 0; i < mnTotalParams; i++)
            {
                if (editParam[i] != null)
                {
                    // Fills every row's "= value" label, or its type placeholder when the row is
                    // empty. The boolean result is ignored here.
                    SetParam(i, editParam[i].Text, false);
                }
            }

            UpdateFormula(false);
            if (bUpdateCellText)
            {
                UpdateCellText(false);
            }

            UpdateResult();
            UpdateCurParamDesc();
        }

        /// <summary>
        /// The request is written into Set and the host's GetFuncInfo handler answers in the same
        /// set. On success, the function fields, the argument counts, the per-argument types and
        /// the header captions are all replaced from it.
        /// </summary>
        private void SetFunctionInfo()
        {
            // The current ID goes into key 16385, and keys 16404 and 16400 are set to 1 and 0,
            // before the host is asked.
            Set.SetUInt(16385, 9, mnFuncID);
            Set.SetUInt(16404, 9, 1);
            Set.SetUInt(16400, 9, 0);
            labelResult.Text = "";
            if( GetFuncInfo( Set ) )
            {
                mnFuncID = (int)Set.GetUInt(16385);
                msFuncName = Set.GetString(16386);
                msFuncDesc = Set.GetString(16398);
                msParamsInfo = Set.GetString(16399);
                msHelpString = Set.GetString(16410);
                msPreviewDef = Set.GetString(16411);
                //get param number
                mnTotalParams = Set.GetInt(16407);
                mnOptionParams = Set.GetInt(16408);
                mnRepeatParams = Set.GetInt(16409);

                // The help identifier is lowercased before it is assigned to Help. An empty or
                // missing one leaves the previous Help value in place.
                if (!string.IsNullOrEmpty(msHelpString))
                {
                    this.Help = msHelpString.ToLower();
                }

                // The rows are rebuilt before the types and names are read. Reset does not use
                // maParamsTypes, so the new values are in place before SetParam reads them.
                ResetDynamicControls();
                //get param type
                if(Set.ItemExist(16405) && Set.ItemExist ( 16406 ))
                {
                    HncParameterSetModule.HncParameterArray paramTypes = Set.GetItemArray ( 16405 );
                    HncParameterSetModule.HncParameterArray paramNames = Set.GetItemArray ( 16406 );

                    int count = paramTypes.GetCount();
                    // Types and names are read pairwise by index from the arrays at keys 16405 and
                    // 16406, and both arrays must exist for either to be read.
                    for (int i = 0; i < count; i++)
                    {
                        maParamsTypes[i] = paramTypes.GetInt(i);
                        //init each label by param type
                        if (this.labelHeader[i] != null)
                        {
                            labelHeader[i].Caption = paramNames.GetString(i);
                        }
                    }
                }
            }
            else
            {
                // When the host has no information, the function is cleared. ResetDynamicControls
                // then shows the "function empty" placeholder because the name is now empty.
                mnFuncID = 0;
                msFuncName = "";
                msFuncDesc = "";
                msParamsInfo = "";
                msHelpString = "";
                msPreviewDef = "";
                mnTotalParams = 0;
                mnRepeatParams = 0;
                mnOptionParams = 0;
                ResetDynamicControls();
            }
        }

        /// <summary>
        /// 更新公式
        /// </summary>
        /// <param name="bIncludeFocusedParam">包含有焦点的参数</param>
        public void UpdateFormula(bool bIncludeFocusedParam)
        {
            // Builds msFormula from the argument edits and works out where the focused argument
            // sits inside it.
            string sFormula = "";
            
            // searching for first null param
            mnInputedParams = 0;

            mnSelStart = mnSelEnd = -1;

            if (mnFuncID > 0)
            {
                string sParamDelimiter = Set.GetString(16412);
                // formulating formula until first null param
                int i;
                // The whole range is scanned, so mnInputedParams ends at the last non-empty
                // argument even when earlier ones are blank.
                for (i = 0; i < mnTotalParams; i++)
                {
                    if (editParam[i].Text.Length > 0)
                    {
                        mnInputedParams = i + 1;
                    }
                }

                // The call always lists at least the required arguments. For example, with 4
                // arguments of which 2 are optional and only the third filled, the count is max(3,
                // 2) = 3, and with a ',' delimiter the result is NAME(,,x).
                int nParams = Math.Max(mnInputedParams, mnTotalParams - mnOptionParams);
                // When the focused argument is included, the call is stretched up to it, so an
                // empty focused optional argument still gets its delimiter.
                if (bIncludeFocusedParam && nParams <= mnCurParam)
                {
                    nParams = mnCurParam + 1;
                }

                if (nParams > 0)
                {
                    msFormula = msFuncName + "(";
                    for (i = 0; i < nParams; i++)
                    {
                        string param = editParam[i].Text;

                        if (i > 0)
                        {
                            msFormula += sParamDelimiter;
                        }
                        // The selection is measured before the argument is appended. For example,
                        // "SUM(" has length 4, so caret position 2 in the focused first argument
                        // gives mnSelStart 6.
                        if (i == mnCurParam && mnCurParam >= 0 && mnCurParam < mnTotalParams)
                        {
                            mnSelStart = msFormula.Length + editParam[mnCurParam].SelectionStart;
                            mnSelEnd = mnSelStart + editParam[mnCurParam].SelectionLength;
                        }
                        msFormula += param;
                    }

                    msFormula += ")";
                    sFormula = msFormula;
                }
                else
                {
                    // With no arguments to list, the stored formula is the bare call NAME(). When
                    // mnFuncID is 0, msFormula is left as it was.
                    msFormula = msFuncName + "()";
                    sFormula = msPreviewDef;
                }
            }
            else
            {
                sFormula = msPreviewDef;
            }
            
            // The group box title shows the function name.
            sFormula = msFuncName;
            
            groupFunc.Caption =sFormula;
        }

        /// <summary>
        /// 引用当前公式到单元格中
        /// </summary>
        /// <param name="bSetEditSel">是否设置选定</param>
        public void UpdateCellText(bool bSetEditSel)
        {
            // Builds the text to put in the cell: the prefix from key 16390, then msFormula, then
            // the suffix from key 16391.
            string cellText = "";
            int editCursorPos = mnSelStart;
            // When bSetEditSel is false, both positions equal mnSelStart, which gives a plain
            // caret. When true, the focused argument's selection is carried into the cell.
            int selEditCursorPos = bSetEditSel ? mnSelEnd : mnSelStart;

            // set prefix and suffix,including '='
            if (Set.ItemExist(16390))
            {
                cellText += Set.GetString(16390);
                // Positions are shifted by the prefix length only when a focused argument was
                // located. For example, a one-character prefix moves 6 to 7, while -1 stays -1.
                if (editCursorPos >= 0)
                {
                    editCursorPos += cellText.Length;
                    selEditCursorPos += cellText.Length;
                }
            }

            cellText += msFormula;

            if (Set.ItemExist(16391))
            {
                cellText += Set.GetString(16391);
            }

            // The host's SetEditText handler is invoked without a null check.
            SetEditText(cellText, editCursorPos, selEditCursorPos);
        }

        /// <summary>
        /// 更新当前结果
        /// </summary>
        public void UpdateResult()
        {
            // With no valid function, only msResult is cleared. The label was already emptied by
            // SetFunctionInfo.
            if (mnFuncID > 0)
            {
                string sResult = "";
                string s = "";
                string cs = Engine.StringManager.GetString("IDS_FunctionResultHeader");
                {
                    msResult = cs;
                    // The formula is evaluated once any argument is entered, or when the function
                    // has no required arguments. For example, 2 arguments with 2 optional gives 0
                    // < 1, so it is evaluated even while empty. Otherwise only the header text is
                    // shown.
                    if (mnInputedParams > 0 || mnTotalParams - mnOptionParams < 1)
                    {
                        GetResultValue(msFormula, ref sResult);
                        s = sResult;
                    }
					msResult += s;
                    labelResult.Text = msResult;
                }
            }
            else
            {
                msResult = "";
            }
        }

        /// <summary>
        /// Sets row nParam's value label and reports whether its text could be evaluated. Empty
        /// text always counts as success.
        /// </summary>
        private bool SetParam(int nParam, string sParam, bool bUpdateParam)
        {
            bool bSucceeded = true;

            string output ="";
            // An empty argument shows a placeholder naming its expected type instead of a value.
            if (sParam.Length == 0)
            {
                int type = maParamsTypes[nParam];
                switch (type)
                {
                    case FPD_PARAMTYPE_NUMBER:
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_NUMBER");
                        }
                        break;
                    case FPD_PARAMTYPE_STRING:
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_TEXT");
                        }
                        break;
                    case FPD_PARAMTYPE_LOGICAL:
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_LOGICAL");
                        }
                        break;
                    case FPD_PARAMTYPE_RANGEREF:
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_RANGEREF");
                        }
                        break;
                    case FPD_PARAMTYPE_ARRAY:
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_ARRAY");
                        }
                        break;
                    case FPD_PARAMTYPE_ALL:
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_ALL");
                        }
                        break;
                    // Unlisted codes, 5 to 8 and anything else, fall back to the number
                    // placeholder.
                    default://FPD_PARAMTYPE_NUMBER	= 0 
                        {
                            output = Engine.StringManager.GetString("IDFS_PARAMTYPE_NUMBER");
                        }
                        break;
                }
            }
            else
            {
                //parse as range
                if (!GetRangeValue(sParam, ref output))
                {
                    // Plain evaluation has failed, so the argument-specific evaluation is tried
                    // next. Its failure text is still what gets shown.
                    if (!GetParamResultValue(nParam, sParam, ref output))
                    {
                        // Every call in this class passes false, so a second failure returns false
                        // and the caller clears the label. With true, non-number and non-logical
                        // text that does not already start with a quote would be shown quoted
                        // instead.
                        if (bUpdateParam)
                        {
                            if (maParamsTypes[nParam] != FPD_PARAMTYPE_NUMBER && maParamsTypes[nParam] != FPD_PARAMTYPE_LOGICAL
                                && sParam.IndexOf("\"") != 0)
                            {
                                sParam = "\"" + sParam + "\"";
                                output = sParam;
                            }
                        }
                        else
                        {
                            bSucceeded = false;
                        }
                    }

                    // After a failed plain evaluation, output for a text argument is shown in
                    // quotes unless it already starts with one. For example, an invalid-formula
                    // message would appear inside quotes.
                    if (maParamsTypes[nParam] == FPD_PARAMTYPE_STRING && output.IndexOf("\"") != 0)
                    {
                        output = "\"" + output + "\"";
                    }
                }
            }


            // Every label, placeholder or value, is shown in the form "= " followed by the text.
            output = "= " + output;
            this.labelValue[nParam].Caption = output;

            return bSucceeded;
        }

        /// <summary>
        /// 设置公式信息
        /// </summary>
        private void SetFormulaInfo(bool bUpdateCellText)
        {
            // Reads the starting state from Set: the stored formula text, the function ID, and the
            // name when key 16386 is present.
            if (Set.ItemExist(16389))
            {
                msFormula = Set.GetString(16389);
            }
            mnFuncID = (int)Set.GetUInt(16385);
            if(Set.ItemExist(16386) )
            {
                msFuncName = Set.GetString(16386);
            }
            // The last category used is restored and listed first, so the name can be looked up
            // inside it.
            HclDlgApp.Instance.AppProperty.GetProperty(132u, ref mnFuncGroup);
            listFuncCategory.SelectedIndex = mnFuncGroup;
            FillFuncNameList(mnFuncGroup);
            // When a function is already known, the category and list panel is hidden and the
            // dialog goes straight to its arguments. Otherwise the panel is shown so the user can
            // choose one.
            if (!String.IsNullOrEmpty(msFuncName))
            {
                leftGroup.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
                
                listFuncName.SelectedIndex = listFuncName.GetFirstItemIndex(msFuncName);
                // When the name is not in the restored category, the category found by
                // GetFuncCategory is listed instead, falling back to recent functions when no
                // group has it.
                if (listFuncName.SelectedIndex < 0)
                {
                    mnFuncGroup = GetFuncCategory(msFuncName);
                    listFuncCategory.SelectedIndex = mnFuncGroup;
                    FillFuncNameList(mnFuncGroup);
                    listFuncName.SelectedIndex = listFuncName.GetFirstItemIndex(msFuncName);
                }
                UpdateAll(bUpdateCellText);
            }
            else
            {
                leftGroup.Visibility = Hnc.Controls.AttrType.Visibility.Visible;
            }


            if (buttonOk != null)
            {
                buttonOk.IsEnabled = (mnFuncID > 0);
            }
        }

        /// <summary>
        /// Fills the description box. With a focused argument, it shows the built call, the
        /// function description and the host's text for that argument. Without one, it shows the
        /// preview definition and the function description. Blank lines separate the parts.
        /// </summary>
        public void UpdateCurParamDesc()
        {
            string s = "";
            if (mnCurParam >= 0)
            {
                s = msFormula + "\n\n" + msFuncDesc + "\n\n";
                s += GetFuncParamDesc(msParamsInfo,mnCurParam,mnTotalParams);
            }
            else
            {
                // When no argument is focused, GetFuncParamDesc is not called.
                s = msPreviewDef + "\n\n" + msFuncDesc + "\n\n";
            }
            lableFuncDesc.Text=s;
        }

        /// <summary>
        /// 清空函数信息后重新设置公式信息
        /// </summary>
        private void UpdateDialog(bool bUpdateCellText)
        {
            // Clears the function fields before everything is re-read from Set. mnFuncID is not
            // cleared here; SetFormulaInfo reads it from Set.
            msFuncName = "";
            msFuncDesc = "";
            msParamsInfo = "";
            msPreviewDef = "";
            mnTotalParams = mnRepeatParams = mnOptionParams = 0;
            mnCurParam = -1;
            SetFormulaInfo(bUpdateCellText);
        }

        #region IHclWindowContainer

        /// <summary>
        /// 获取文档
        /// </summary>
        /// <returns></returns>
        public HclAppModule.HclDocProxy GetDocument()
        {
            // The host's GetDoc handler is invoked without a null check, and OnOK depends on it
            // for the insertion.
            return GetDoc();
        }
        /// <summary>
        /// 更新对话框
        /// </summary>
        public void UpdateDialog(HncParameterSetModule.HncParameterSet set)
        {
            // Clone is called on the incoming set with this dialog's Set as its argument. The
            // dialog then takes focus and is rebuilt from Set, with the cell text rewritten.
            set.Clone(this.Set);
            SetFocus();
            UpdateDialog(true);
        }

        public void UpdateDialog()
        {
            if (Set != null && GetFuncParamsInfo != null)
            {
                // This runs only when Set and a GetFuncParamsInfo handler both exist. The items
                // under key 1090 are removed before the host refills the set, then the dialog is
                // rebuilt without writing the cell text.
                Set.RemoveAll(1090);
                GetFuncParamsInfo(Set);
                UpdateDialog(false);
            }
        }

        /// <summary>
        /// 重新应用编辑框中的公式文本
        /// </summary>
        public void ApplyFormulaText()
        {
            // Passing true to both calls lets the call reach the focused argument and carries its
            // selection range into the cell.
            UpdateFormula(true);
            UpdateCellText(true);
        }
        /// <summary>
        /// 对话框设置焦点
        /// </summary>
        public void SetFocus()
        {
            this.Focus();
        }

        /// <summary>
        /// Starts as true in OnInitDialog and is read back through IsActionFocused.
        /// </summary>
        public void SetActionFocus(bool bSet)
        {
            mbActionFocused = bSet;
        }

        public bool IsActionFocused()
        {
            return mbActionFocused;
        }

        /// <summary>
        /// 是否排他编辑状态
        /// </summary>
        /// <returns></returns>
        public bool IsExclusiveEditingMode()
        {
            // While a cell range is being picked, this reports exclusive editing. The same flag
            // stops vscroll_ScrollChanged from revealing rows.
            return this.IsPickRangeMode;
        }
        #endregion
    }
}

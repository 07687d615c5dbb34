/*
 * Runs a dialog that edits a parameter set of PDF save options: page range, partial-range text,
 * save target, hidden slides, note lines, print order and quality. OnInitDialog first copies
 * stored values into the controls and sets which ones are enabled. It then binds most controls to
 * the parameter set, and only after that attaches Commanding handlers. Those handlers keep the
 * dependent controls enabled or disabled and redraw the handout preview. The save target is not
 * bound: on load it is split into a radio index and a slide-count combo index, and OnOK merges the
 * two back into one stored value. The preview is cut from two strip images that are loaded once
 * and cached until Dispose.
 */
using System;
using System.Linq;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using Hnc.Controls.Manager;
using Image = Hnc.Controls.Image;
using Hnc.Base.Type;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Hsl.Dlg
{
    class SavePDFSettingDlg : ParameterSetDlg
    {
        /// <summary>
        /// Members are numbered by position from 0, and these numbers are the uint keys passed to
        /// Set, so inserting or reordering members changes which stored item every control reads
        /// and writes.
        /// </summary>
        public enum ItemId
        {
            IDC_SaveRange,
            IDC_Partial,
            IDC_StartPageNum,
            IDC_EndPageNum,
            IDC_SaveTarget,
            IDC_PrintHiddenSlide,
            IDC_NumberOfSlide,
            IDC_NumberOfSlideCombo,
            IDC_Order,
            IDC_PrintOrder,
            IDC_PrintOrderV,
            IDC_Preview,
            IDC_NoteLine,
            IDC_SaveQuality,
            IDC_HandsoutDirection,
            None = -1,
        };

        public enum SetId
        {
            Main = 0,
        };

        /// <summary>
        /// Compared both with the stored IDC_SaveRange value and with the range radio's
        /// SelectedIndex, so the stored value and the radio index must share the same numbering.
        /// </summary>
        private const int SaveRangePartial = 4;
        /// <summary>
        /// Save-target codes: 0 is the full-slide target, 1 to 6 are the handout targets (the
        /// slide-count combo index plus one), 7 is outline view and 8 is notes; the three Convert
        /// methods translate between these codes and control indexes.
        /// </summary>
        private const int SaveTargetFullSlide = 0;
        private const int SaveTargetOutlineView = 7;
        private const int SaveTargetNote = 8;
        /// <summary>
        /// Compared with the print order radio's SelectedIndex in GetPreviewImage.
        /// </summary>
        private const int PrintOrderHorizon = 0;
        /// <summary>
        /// Compared with the stored IDC_HandsoutDirection value; when they match, GetPreviewImage
        /// uses the second row of nine preview cells.
        /// </summary>
        private const int HandsoutDirectionHorizon = 1;

        private Image cachedSlideImage;
        /// <summary>
        /// Assigning a different image calls Dispose on the old one and increments RefCount on the
        /// new one, so assigning null releases the cache; assigning the same instance again does
        /// nothing, so the count is not raised twice for one image.
        /// </summary>
        private Image CachedSlideImage
        {
            get
            {
                return cachedSlideImage;
            }
            set
            {
                if (cachedSlideImage != value)
                {
                    if (cachedSlideImage != null)
                    {
                        cachedSlideImage.Dispose();
                    }
                    cachedSlideImage = value;
                    if (cachedSlideImage != null)
                    {
                        cachedSlideImage.RefCount++;
                    }
                }
            }
        }
        private Image cachedNoteImage;
        /// <summary>
        /// Same ownership rules as CachedSlideImage, for the strip used when note lines are
        /// checked.
        /// </summary>
        private Image CachedNoteImage
        {
            get
            {
                return cachedNoteImage;
            }
            set
            {
                if (cachedNoteImage != value)
                {
                    if (cachedNoteImage != null)
                    {
                        cachedNoteImage.Dispose();
                    }
                    cachedNoteImage = value;
                    if (cachedNoteImage != null)
                    {
                        cachedNoteImage.RefCount++;
                    }
                }
            }
        }
        /// <summary>
        /// Each strip holds preview cells side by side, each PreviewItemWidth by PreviewItemHeight
        /// pixels; GetPreviewImage crops one cell by its column number.
        /// </summary>
        private readonly string PreviewSlideSourcePath = "dlg_print_slide.png";
        private readonly string PreviewNoteSourcePath = "dlg_print_note.png";
        private readonly int PreviewItemWidth = 57;
        private readonly int PreviewItemHeight = 57;
        /// <summary>
        /// Guards Dispose so that the cached images are released at most once.
        /// </summary>
        private bool disposed;

        public SavePDFSettingDlg(Hnc.Controls.Engine engine)
            : base(engine, "hshow_save_pdf_setting_dlg.xml")
        {
        }

        /// <summary>
        /// Later calls return at once. The cached images are released only on the disposing path,
        /// through the property setters, and the flag is set only after base.Dispose has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (disposing)
            {
                // Release managed objects
                CachedSlideImage = null;
                CachedNoteImage = null;
            }

            base.Dispose(disposing);

            disposed = true;

        }
        /// <summary>
        /// The order matters: the Init methods give the controls their starting values and enabled
        /// states before binding, and handlers are attached last, so the starting states come from
        /// the Init methods rather than from the handlers.
        /// </summary>
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            InitDlgControl();
            SetupBinder();
            InitCommanding();
        }

        protected override void OnOK()
        {
            // The partial text is checked only when the stored range is the partial one; any other
            // range closes the dialog without looking at the text.
            if (this.Set.GetUInt((uint)ItemId.IDC_SaveRange) == SaveRangePartial)
            {
                Edit partialTextBox = this.Find("IDC_Partial") as Edit;
                if (partialTextBox == null)
                {
                    return;
                }
                else if (IsValidCheckPageNumber(partialTextBox.Text) == false)
                {
                    // After the error message the method returns without calling base.OnOK, so the
                    // dialog stays open for correction; a missing partial edit or save-target
                    // radio also leaves it open.
                    String msg = HslApp.StringManager.GetString(@"IDS_ERR_PAGE_RANGE");
                    Hnc.Controls.MessageBox.Show(HslApp.ControlEngine, msg, HslApp.ControlEngine.StringManager.AppName, Hnc.Controls.MessageBox.ButtonStyle.OK, Hnc.Controls.MessageBox.IconStyle.Critical);
                    return;
                }
            }
            ISelectable saveTargetRadio = this.Find("IDC_SaveTarget") as ISelectable;
            if (saveTargetRadio == null) return;

            // The target is merged here because no binder covers it. For example, radio index 1
            // with combo index 3 is stored as target 4 (see ConvertPrintTarget).
            this.Set.SetUInt((uint)ItemId.IDC_SaveTarget, 6, (uint)ConvertPrintTarget(saveTargetRadio.SelectedIndex));
            base.OnOK();
        }

        /// <summary>
        /// 다이얼로그에 있는 컨트롤을 초기화한다.
        /// </summary>
        private void InitDlgControl()
        {
            InitSaveRange();
            InitPartial();
            InitSaveTarget();
            // InitNumberOfSlideCombo must run before InitHandout, because InitHandout reads the
            // combo's SelectedIndex to decide whether the order controls are enabled.
            InitNumberOfSlideCombo();
            InitHandout();
        }

        private void InitSaveRange()
        {
            Edit partialTextBox = this.Find("IDC_Partial") as Edit;
            if (partialTextBox == null) return;

            // The partial edit is enabled only when the stored range equals SaveRangePartial, the
            // same rule SaveRange_Commanding applies later to the live radio.
            if (this.Set.GetUInt((uint)ItemId.IDC_SaveRange) == SaveRangePartial)
            {
                partialTextBox.IsEnabled = true;
            }
            else
            {
                partialTextBox.IsEnabled = false;
            }
        }

        private void InitPartial()
        {
            ITextEditable partialTextBox = this.Find("IDC_Partial") as ITextEditable;
            if (partialTextBox == null) return;

            // Loads the stored text before SetupBinder binds the edit to the same item.
            partialTextBox.Text = this.Set.GetString((uint)ItemId.IDC_Partial);
        }

        private void InitSaveTarget()
        {
            ISelectable saveTargetRadio = this.Find("IDC_SaveTarget") as ISelectable;
            if (saveTargetRadio == null) return;

            // Stored target to radio index: for example, 4 gives index 1 and 8 gives index 3.
            saveTargetRadio.SelectedIndex = ConvertPrintTargetToIndex((int)this.Set.GetUInt((uint)ItemId.IDC_SaveTarget));
        }

        /// <summary>
        /// 슬라이드 수 콤보박스 초기화
        /// </summary>
        private void InitNumberOfSlideCombo()
        {
            Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
            if (numberOfSlideCombo == null) return;

            Label previewLabel = this.Find("IDC_Preview") as Label;
            if (previewLabel == null) return;

            Check noteLineCheck = this.Find("IDC_NoteLine") as Check;
            if (noteLineCheck == null) return;

            // Stored target to combo index: 4 gives 3, full-slide 0 gives 1, and 7 or 8 gives 0.
            // The preview then shows that index with the current note-line state.
            numberOfSlideCombo.SelectedIndex = ConvertPrintTargetToSlideNumIndex((int)this.Set.GetUInt((uint)ItemId.IDC_SaveTarget));
            previewLabel.Image = GetPreviewImage(numberOfSlideCombo.SelectedIndex, noteLineCheck.IsChecked.Value);
        }

        /// <summary>
        /// 유인물 컨트롤들을 초기화
        /// </summary>
        private void InitHandout()
        {
            Label numberOfSlideLabel = this.Find("IDC_NumberOfSlide") as Label;
            if (numberOfSlideLabel == null) return;

            Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
            if (numberOfSlideCombo == null) return;

            Check noteLineCheck = this.Find("IDC_NoteLine") as Check;
            if (noteLineCheck == null) return;

            Label orderLabel = this.Find("IDC_Order") as Label;
            if (orderLabel == null) return;

            Radio IDC_PrintOrderRadio = this.Find("IDC_PrintOrder") as Radio;
            if (IDC_PrintOrderRadio == null) return;

            Radio IDC_PrintOrderVRadio = this.Find("IDC_PrintOrderV") as Radio;
            if (IDC_PrintOrderVRadio == null) return;

            // Same rule as SaveTarget_Commanding: the handout controls are enabled only for radio
            // index 1, and the order controls only when the combo index is above 2, that is for
            // handout targets 4 to 6.
            if (ConvertPrintTargetToIndex((int)this.Set.GetUInt((uint)ItemId.IDC_SaveTarget)) == 1)
            {
                numberOfSlideLabel.IsEnabled = true;
                numberOfSlideCombo.IsEnabled = true;
                noteLineCheck.IsEnabled = true;
                if (numberOfSlideCombo.SelectedIndex > 2)
                {
                    orderLabel.IsEnabled = true;
                    IDC_PrintOrderRadio.IsEnabled = true;
                    IDC_PrintOrderVRadio.IsEnabled = true;
                }
                else
                {
                    orderLabel.IsEnabled = false;
                    IDC_PrintOrderRadio.IsEnabled = false;
                    IDC_PrintOrderVRadio.IsEnabled = false;
                }
            }
            else
            {
                numberOfSlideLabel.IsEnabled = false;
                numberOfSlideCombo.IsEnabled = false;
                noteLineCheck.IsEnabled = false;
                orderLabel.IsEnabled = false;
                IDC_PrintOrderRadio.IsEnabled = false;
                IDC_PrintOrderVRadio.IsEnabled = false;
            }
        }

        /// <summary>
        /// 입력값이 정상적인 페이지 범위인지 확인한다.
        /// </summary>
        /// <param name="rangeStr">부분범위 입력 부분의 텍스트</param>
        /// <returns></returns>
        private bool IsValidCheckPageNumber(string rangeStr)
        {
            // Accepts a comma list of pages and ranges such as "1-3,5". Doubled commas give empty
            // entries, which are dropped, and text with no entries at all, such as "" or ",",
            // fails.
            string[] rangeStrs = rangeStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (rangeStrs == null || rangeStrs.Length == 0)
            {
                return false;
            }

            for (int i = 0; i < rangeStrs.Length; i++)
            {
                string str = rangeStrs[i];
                if (str.Contains("-"))
                {
                    // Splits at the first dash only, so in "1-2-3" the end part is "2-3", which
                    // IsValidNumber rejects. "3-" or "-3" leaves an empty side and fails before
                    // any number check.
                    int index = str.IndexOf("-");
                    string preString = str.Substring(0, index);
                    string postString = str.Substring(index + 1);
                    if (preString.Length == 0 || postString.Length == 0)
                    {
                        return false;
                    }
                    else if (IsValidNumber(preString) == false || IsValidNumber(postString) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // A single page entry must pass the same digit and bounds check as each end of
                    // a range.
                    if (IsValidNumber(str) == false)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 되어있는 텍스트 박스값이 숫자인지 확인.
        /// </summary>
        /// <param name="splitStr">텍스트박스에 있는 값</param>
        /// <returns></returns>
        private bool IsValidNumber(string splitStr)
        {
            //숫자인지 확인
            int i;
            // Every character must be numeric, so spaces fail: in "1, 3" the entry " 3" is
            // rejected.
            for (i = 0; i < splitStr.Length; i++)
            {
                if (Char.IsNumber(splitStr[i]) == false)
                {
                    return false;
                }
            }

            // The upper bound is the stored IDC_EndPageNum value. A page of 0 or above that bound
            // fails, so with a bound of 10, "11" and "0" are rejected while "10" passes.
            int count = (int)this.Set.GetUInt((uint)ItemId.IDC_EndPageNum);
            int startNum;
            // TryParse also fails on digit strings too large for an int, so such input is reported
            // as invalid instead of overflowing.
            if (Int32.TryParse(splitStr, out startNum) == false)
            {
                return false;
            }
            if (startNum > count || startNum == 0)
            {
                return false;
            }
            return true;
        }

        /////////////////////////////////////////////////////////////////////////////////////////////////////////
        //Binder
        /////////////////////////////////////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// 컨트롤과 다이얼로그를 바인드한다.
        /// </summary>
        private void SetupBinder()
        {
            // IDC_SaveTarget and IDC_NumberOfSlideCombo are left unbound; their combined value is
            // written by OnOK. Each binding is made only if its control is found.
            ISelectEditable saveRangeCombo = this.Find("IDC_SaveRange") as ISelectEditable;
            if (saveRangeCombo != null)
            {
                Hnc.Office.Dlg.Binder.BindSelect(saveRangeCombo, this.Set, (uint)SavePDFSettingDlg.ItemId.IDC_SaveRange, 6);
            }

            ITextEditable partialEdit = this.Find("IDC_Partial") as ITextEditable;
            if (partialEdit != null)
            {
                Hnc.Office.Dlg.Binder.BindEdit(partialEdit, this.Set, (uint)SavePDFSettingDlg.ItemId.IDC_Partial, false);
            }

            ICheckable printHiddenCheck = this.Find("IDC_PrintHiddenSlide") as ICheckable;
            if (printHiddenCheck != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(printHiddenCheck, this.Set, (uint)SavePDFSettingDlg.ItemId.IDC_PrintHiddenSlide, false);
            }

            ISelectEditable IDC_PrintOrderRadio = this.Find("IDC_PrintOrder") as ISelectEditable;
            if (IDC_PrintOrderRadio != null)
            {
                Binder.BindSelect(IDC_PrintOrderRadio, this.Set, (uint)ItemId.IDC_PrintOrder, 6);
            }

            ICheckable noteLineCheck = this.Find("IDC_NoteLine") as ICheckable;
            if (noteLineCheck != null)
            {
                Hnc.Office.Dlg.Binder.BindCheck(noteLineCheck, this.Set, (uint)SavePDFSettingDlg.ItemId.IDC_NoteLine, false);
            }

            ISelectEditable saveQualityCombo = this.Find("IDC_SaveQuality") as ISelectEditable;
            if (saveQualityCombo != null)
            {
                Hnc.Office.Dlg.Binder.BindSelect(saveQualityCombo, this.Set, (uint)ItemId.IDC_SaveQuality, 8);
            }
        }

        /// <summary>
        /// 다이얼로그와 컨트롤의 커맨딩 핸들러를 등록한다.
        /// </summary>
        private void InitCommanding()
        {
            // Each handler is attached only if its control is found, so a missing control disables
            // only its own reaction.
            Radio saveRangeRadio = this.Find("IDC_SaveRange") as Radio;
            if (saveRangeRadio != null)
            {
                saveRangeRadio.Commanding += new EventHandler(SaveRange_Commanding);
            }

            Radio saveTargetRadio = this.Find("IDC_SaveTarget") as Radio;
            if (saveTargetRadio != null)
            {
                saveTargetRadio.Commanding += new EventHandler(SaveTarget_Commanding);
            }

            Radio printOrderRadio = this.Find("IDC_PrintOrder") as Radio;
            if (printOrderRadio != null)
            {
                printOrderRadio.Commanding += new EventHandler(Order_Commanding);
            }

            Check noteLineCheck = this.Find("IDC_NoteLine") as Check;
            if (noteLineCheck != null)
            {
                noteLineCheck.Commanding += new EventHandler(NoteLine_Commanding);
            }

            Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
            if (numberOfSlideCombo != null)
            {
                numberOfSlideCombo.Commanding += new EventHandler(NumberOfSlide_Commanding);
            }
        }

        /// <summary>
        /// 인쇄 범위 라디오 버튼의 Commanding 이벤트 핸들러
        /// 부분범위 선택에 따라 부분범위 Edit 컨트롤의 활성화 처리한다.
        /// </summary>
        private void SaveRange_Commanding(object sender, EventArgs e)
        {
            // Applies the InitSaveRange rule to the radio's current index instead of the stored
            // value.
            ISelectable saveRangeRadio = sender as ISelectable;
            if (saveRangeRadio == null) return;

            Edit partialTextBox = this.Find("IDC_Partial") as Edit;
            if (partialTextBox == null) return;

            if (saveRangeRadio.SelectedIndex == SaveRangePartial)
            {
                partialTextBox.IsEnabled = true;
            }
            else
            {
                partialTextBox.IsEnabled = false;
            }
        }

        /// <summary>
        /// 인쇄 대상 라디오버튼의 Commanding 이벤트 핸들러
        /// 유인물 선택에 따라 유인물 컨트롤들을 활성화 비활성화 처리한다.
        /// </summary>
        private void SaveTarget_Commanding(object sender, EventArgs e)
        {
            // Mirrors InitHandout but takes the target index from the live radio. The order
            // controls also depend on the slide-count combo, so changing either control
            // re-evaluates them.
            ISelectable saveTargetRadio = sender as ISelectable;
            if (saveTargetRadio == null) return;

            Label numberOfSlideLabel = this.Find("IDC_NumberOfSlide") as Label;
            if (numberOfSlideLabel == null) return;

            Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
            if (numberOfSlideCombo == null) return;

            Check noteLineCheck = this.Find("IDC_NoteLine") as Check;
            if (noteLineCheck == null) return;

            Label orderLabel = this.Find("IDC_Order") as Label;
            if (orderLabel == null) return;

            Radio IDC_PrintOrderRadio = this.Find("IDC_PrintOrder") as Radio;
            if (IDC_PrintOrderRadio == null) return;

            Radio IDC_PrintOrderVRadio = this.Find("IDC_PrintOrderV") as Radio;
            if (IDC_PrintOrderVRadio == null) return;

            if (saveTargetRadio.SelectedIndex == 1)
            {
                numberOfSlideLabel.IsEnabled = true;
                numberOfSlideCombo.IsEnabled = true;
                noteLineCheck.IsEnabled = true;
                if (numberOfSlideCombo.SelectedIndex > 2)
                {
                    orderLabel.IsEnabled = true;
                    IDC_PrintOrderRadio.IsEnabled = true;
                    IDC_PrintOrderVRadio.IsEnabled = true;
                }
                else
                {
                    orderLabel.IsEnabled = false;
                    IDC_PrintOrderRadio.IsEnabled = false;
                    IDC_PrintOrderVRadio.IsEnabled = false;
                }
            }
            else
            {
                numberOfSlideLabel.IsEnabled = false;
                numberOfSlideCombo.IsEnabled = false;
                noteLineCheck.IsEnabled = false;
                orderLabel.IsEnabled = false;
                IDC_PrintOrderRadio.IsEnabled = false;
                IDC_PrintOrderVRadio.IsEnabled = false;
            }
        }

        /// <summary>
        /// 유인물 수직 순서 라디오버튼의 Commanding 이벤트 핸들러
        /// 미리보기 정보를 변경한다.
        /// </summary>
        private void Order_Commanding(object sender, EventArgs e)
        {
            // Only the preview changes; GetPreviewImage reads the print order radio's new index
            // itself.
            Check noteLineCheck = this.Find("IDC_NoteLine") as Check;
            if (noteLineCheck == null) return;

            Label previewLabel = this.Find("IDC_Preview") as Label;
            if (previewLabel == null) return;

            Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
            if (numberOfSlideCombo == null) return;

            previewLabel.Image = GetPreviewImage(numberOfSlideCombo.SelectedIndex, noteLineCheck.IsChecked.Value);
        }

        /// <summary>
        /// 노트선 포함 체크버튼의 Commanding 이벤트 핸들러
        /// 미리보기 정보를 변경한다.
        /// </summary>
        private void NoteLine_Commanding(object sender, EventArgs e)
        {
            // Redraws the preview from the sender's new checked state, which chooses between the
            // note strip and the slide strip.
            ICheckable noteLineCheck = sender as ICheckable;
            if (noteLineCheck == null) return;

            Label previewLabel = this.Find("IDC_Preview") as Label;
            if (previewLabel == null) return;

            Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
            if (numberOfSlideCombo == null) return;

            previewLabel.Image = GetPreviewImage(numberOfSlideCombo.SelectedIndex, noteLineCheck.IsChecked.Value);
        }

        /// <summary>
        /// 슬라이드 수 콤보박스의 Commanding 이벤트 핸들러
        /// 유인물 선택에 따라 유인물 컨트롤들을 활성화 비활성화 처리한다.
        /// 미리보기 정보를 변경한다.
        /// </summary>
        private void NumberOfSlide_Commanding(object sender, EventArgs e)
        {
            // The order controls follow the combo index (enabled above 2), and the preview is
            // redrawn for the new index.
            ISelectEditable numberOfSlideCombo = sender as ISelectEditable;
            if (numberOfSlideCombo == null) return;

            Label orderLabel = this.Find("IDC_Order") as Label;
            if (orderLabel == null) return;

            Label previewLabel = this.Find("IDC_Preview") as Label;
            if (previewLabel == null) return;

            Check noteLineCheck = this.Find("IDC_NoteLine") as Check;
            if (noteLineCheck == null) return;

            Radio IDC_PrintOrderRadio = this.Find("IDC_PrintOrder") as Radio;
            if (IDC_PrintOrderRadio == null) return;

            Radio IDC_PrintOrderVRadio = this.Find("IDC_PrintOrderV") as Radio;
            if (IDC_PrintOrderVRadio == null) return;

            if (numberOfSlideCombo.SelectedIndex > 2)
            {
                orderLabel.IsEnabled = true;
                IDC_PrintOrderRadio.IsEnabled = true;
                IDC_PrintOrderVRadio.IsEnabled = true;
            }
            else
            {
                orderLabel.IsEnabled = false;
                IDC_PrintOrderRadio.IsEnabled = false;
                IDC_PrintOrderVRadio.IsEnabled = false;
            }

            previewLabel.Image = GetPreviewImage(numberOfSlideCombo.SelectedIndex, noteLineCheck.IsChecked.Value);
        }

        /// <summary>
        /// 인쇄 대상값을 컨트롤의 인덱스로 변환한다.
        /// 유인물 선택인 경우에는 1을 돌려준다.
        /// </summary>
        /// <param name="saveTarget"></param>
        /// <returns></returns>
        private int ConvertPrintTargetToIndex(int saveTarget)
        {
            // Maps 0 to 0, 1 to 6 to 1, 7 to 2 and 8 to 3; any other value falls back to 0, the
            // full-slide radio.
            if (saveTarget == SaveTargetFullSlide)
            {
                return 0;
            }
            else if (SaveTargetFullSlide < saveTarget && saveTarget < SaveTargetOutlineView)
            {
                return 1;
            }
            else if (saveTarget == SaveTargetOutlineView)
            {
                return 2;
            }
            else if (saveTarget == SaveTargetNote)
            {
                return 3;
            }
            return 0;
        }

        /// <summary>
        /// 인쇄 대상값을 유인물 선택시의 슬라이드 수 콤보박스 인덱스로 변환한다.
        /// </summary>
        /// <param name="saveTarget"></param>
        /// <returns></returns>
        private int ConvertPrintTargetToSlideNumIndex(int saveTarget)
        {
            // Handout targets 1 to 6 give combo indexes 0 to 5, the inverse of ConvertPrintTarget.
            // Full-slide 0 preselects index 1, so switching to the handout radio and pressing OK
            // without touching the combo stores target 2. Any other target gives 0.
            if (saveTarget == SaveTargetFullSlide)
            {
                return 1;//1 슬라이드
            }
            else if (SaveTargetFullSlide < saveTarget && saveTarget < SaveTargetOutlineView)
            {
                return saveTarget - 1;
            }
            return 0;
        }

        /// <summary>
        /// 라디오 버튼의 인덱스를 인쇄 대상값으로 변경한다.
        /// 유인물 인쇄인 경우에는 슬라이드 수 콤보박스의 인덱스도 고려한다.
        /// </summary>
        /// <param name="radioIndex">인쇄 대상 라디오 버튼 인덱스</param>
        /// <returns></returns>
        private int ConvertPrintTarget(int radioIndex)
        {
            // Radio 1 stores the combo index plus one, so combo indexes 0 to 5 give targets 1 to
            // 6. If the combo is missing, or the index is unknown, the full-slide target is
            // stored.
            switch (radioIndex)
            {
                case 0://전체인쇄(슬라이드)
                    return SaveTargetFullSlide;
                case 1:  //유인물
                    Combo numberOfSlideCombo = this.Find("IDC_NumberOfSlideCombo") as Combo;
                    if (numberOfSlideCombo == null) return SaveTargetFullSlide;
                    return numberOfSlideCombo.SelectedIndex + 1;
                case 2:          //유인물 윤곽 보기(좌동)
                    return SaveTargetOutlineView;
                case 3:     //노트 보기
                    return SaveTargetNote;
                default:
                    return SaveTargetFullSlide;
            }
        }

        private void CachePreviewImage()
        {
            // Each strip is loaded at most once, on the first preview request while its cache is
            // empty; the setter then holds a reference until Dispose clears it.
            if (CachedSlideImage == null)
            {
                CachedSlideImage = Engine.ImageManager.GetImage(PreviewSlideSourcePath, ImageCategory.Dlg);
            }
            if (CachedNoteImage == null)
            {
                CachedNoteImage = Engine.ImageManager.GetImage(PreviewNoteSourcePath, ImageCategory.Dlg);
            }
        }

        /// <summary>
        /// 미리보기 이미지를 얻어온다.
        /// </summary>
        /// <param name="itemIndex">미리보기 아이템의 인덱스</param>
        /// <param name="isNote">미리보기 이미지가 노트 이미지인지 아닌지에 대한 값</param>
        /// <returns>미리보기 이미지</returns>
        private Image GetPreviewImage(int itemIndex, bool isNote)
        {
            ISelectable IDC_PrintOrderRadio = this.Find("IDC_PrintOrder") as ISelectable;
            // Returns null when the print order radio is missing, and every caller assigns that
            // result to the preview label unchanged.
            if (IDC_PrintOrderRadio == null) return null;

            CachePreviewImage();

            // Read from the parameter set, not from a control.
            bool HorizonHandsoutChecked = this.Set.GetUInt((uint)ItemId.IDC_HandsoutDirection) == HandsoutDirectionHorizon;

            // Turns the combo index into a column of the strip. Indexes 0 to 2 keep their column,
            // while 3, 4 and 5 each have two cells, chosen by whether the print order is
            // horizontal and whether the handout direction is horizontal. Together this gives
            // columns 0 to 8.
            switch (itemIndex)
            {
                case 3:
                    if (IDC_PrintOrderRadio.SelectedIndex == PrintOrderHorizon)
                    {
                        if (HorizonHandsoutChecked == false)
                        {
                            itemIndex += 1;
                        }
                    }
                    else if (HorizonHandsoutChecked == true)
                    {
                        itemIndex += 1;
                    }
                    break;
                // For example, index 4 with a horizontal order and a non-horizontal direction
                // moves to 6; with both horizontal it moves to 5.
                case 4:
                    if (IDC_PrintOrderRadio.SelectedIndex == PrintOrderHorizon)
                    {
                        if (HorizonHandsoutChecked == false)
                        {
                            itemIndex += 2;
                        }
                        else
                        {
                            itemIndex += 1;
                        }
                    }
                    else
                    {
                        if (HorizonHandsoutChecked == false)
                        {
                            itemIndex += 1;
                        }
                        else
                        {
                            itemIndex += 2;
                        }
                    }
                    break;
                case 5:
                    if (IDC_PrintOrderRadio.SelectedIndex == PrintOrderHorizon)
                    {
                        if (HorizonHandsoutChecked == false)
                        {
                            itemIndex += 3;
                        }
                        else
                        {
                            itemIndex += 2;
                        }
                    }
                    else
                    {
                        if (HorizonHandsoutChecked == false)
                        {
                            itemIndex += 2;
                        }
                        else
                        {
                            itemIndex += 3;
                        }
                    }
                    break;
                default:
                    break;
            }

            // A horizontal handout direction uses the second run of nine cells, columns 9 to 17.
            // For example, index 4 with both horizontal ends at 5 + 9 = 14.
            if (HorizonHandsoutChecked == true)
            {
                itemIndex += 9;
            }

            Hnc.Base.Type.Pixels pixels;

            if (isNote)
            {
                // Crops one 57 by 57 cell starting at x = itemIndex * 57, so column 14 starts at x
                // = 798. An empty cache passes null as the source.
                pixels = PixelsUtil.BitmapSourceToPixels(CachedNoteImage != null ? CachedNoteImage.Source : null, new Int32Rect(itemIndex * PreviewItemWidth, 0, PreviewItemWidth, PreviewItemHeight));
            }
            else
            {
                pixels = PixelsUtil.BitmapSourceToPixels(CachedSlideImage != null ? CachedSlideImage.Source : null, new Int32Rect(itemIndex * PreviewItemWidth, 0, PreviewItemWidth, PreviewItemHeight));
            }

            // Each call returns a new Image built from the cropped pixels rather than the cached
            // strip.
            BitmapSource bitmap = PixelsUtil.PixelsToBitmapSource(pixels);
            return new Hnc.Controls.Image(Engine, bitmap);
        }
    }
}

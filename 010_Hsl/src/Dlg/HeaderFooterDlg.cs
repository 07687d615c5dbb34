/*
 * Runs a three-tab dialog (slide, handout and note tabs) that edits header, footer, date/time,
 * number and title-slide options held in the parameter set Set, and redraws a preview control
 * after most changes. Control Ids and Set item numbers both come from the ItemId enum: the member
 * name finds the control through Find, and its number addresses the Set item, so GetItemID must
 * turn a control's Id back into that number. OnInitDialog looks up every control, binds most of
 * them to Set, restores checked and enabled states through the Init helpers, then attaches the
 * Commanding handlers and draws the first preview. Date and time choices rely on
 * DateTimeDlgUtilSite, which should be assigned before OnInitDialog runs, since most helpers
 * return early when it is null. OnOK calls base.OnOK only when a site is present and the active
 * tab's language is accepted against the site's default locale, while the apply-all button calls
 * base.OnOK without that check.
 */
using System;
using System.Linq;
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Office.Dlg;
using HncParameterSetModule;
using HslAppModule;
using Hsl.Define;
using Hsl.Controls.Widget;

namespace Hsl.Dlg
{
    /// <summary>
    /// 머리말/바닥말
    /// </summary>
    internal sealed class HeaderFooterDlg : ParameterSetDlg, IHslDrawPreviewHeaderFooter
    {
        /// <summary>
        /// 아이템 ID
        /// </summary>
        public enum ItemId
        {
            /// <summary>
            /// Each member does double duty: Enum.GetName of it is the control Id that Find looks
            /// up, and its number is the Set item that holds the control's value. Renaming a member
            /// or changing a number breaks either the lookup or the stored data, and the string
            /// switch in GetItemID must be kept in step with any change. None (-1) is what
            /// GetItemID returns for a control Id it does not map.
            /// </summary>
            None = -1,
            /// <summary>
            /// Item 0 doubles as the stored tab index: it shares its number with SetId.Main, so
            /// OnInitDialog restores the tab through SetId.Main and OnOK reads the same item
            /// through IDC_SlideTab.
            /// </summary>
            IDC_SlideTab = 0,
            IDC_HeaderFooterSlide = 1,
            IDC_DateTimeCalType = 2,
            IDC_ShowFooter = 3,
            IDC_SlideDateTime = 4,
            IDC_SlideAutoUpdate = 5,
            IDC_SlideDisplayType = 6,
            IDC_SlideLanguage = 7,
            IDC_SlideCalendarType = 8,
            IDC_SlideDirectInput = 9,
            IDC_SlideDirectInputEdit = 10,
            IDC_SlideNum = 11,
            IDC_SlideToggleBottomText = 12,
            IDC_SlideToggleBottomTextEdit = 13,
            IDC_DontDisplayTitleSlide = 14,
            IDC_HandoutDateTime = 15,
            IDC_HandoutAutoUpdate = 16,
            IDC_HandoutDisplayType = 17,
            IDC_HandoutLanguage = 18,
            IDC_HandoutCalendarType = 19,
            IDC_HandoutDirectInput = 20,
            IDC_HandoutDirectInputEdit = 21,
            IDC_HandoutToggleHeader = 22,
            IDC_HandoutToggleHeaderEdit = 23,
            IDC_HandoutTogglePageNum = 24,
            IDC_HandoutToggleBottomText = 25,
            IDC_HandoutToggleBottomTextEdit = 26,
            IDC_NoteDateTime = 27,
            IDC_NoteAutoUpdate = 28,
            IDC_NoteDisplayType = 29,
            IDC_NoteLanguage = 30,
            IDC_NoteCalendarType = 31,
            IDC_NoteDirectInput = 32,
            IDC_NoteDirectInputEdit = 33,
            IDC_NoteToggleHeader = 34,
            IDC_NoteToggleHeaderEdit = 35,
            IDC_NoteTogglePageNum = 36,
            IDC_NoteToggleBottomText = 37,
            IDC_NoteToggleBottomTextEdit = 38,
            /// <summary>
            /// Set item holding 1 when the apply-all button closed the dialog and 0 when the OK
            /// path ran; both paths write it before base.OnOK is reached.
            /// </summary>
            IDC_ApplyAll = 39
        }

        /// <summary>
        /// set id
        /// </summary>
        public enum SetId
        {
            /// <summary>
            /// Main is 0, the same Set item as IDC_SlideTab, and is used only to restore the
            /// selected tab when the dialog opens.
            /// </summary>
            Main = 0,
        }

        /// <summary>
        /// 탭
        /// </summary>
        private enum TabIndex
        {
            /// <summary>
            /// The values must follow the Tab control's SelectedIndex order, because GetActiveIndex
            /// returns that index and every switch on tabs compares it with these values; Slide at
            /// 0 is also the fallback GetActiveIndex uses.
            /// </summary>
            Slide = 0,
            Handout,
            Note
        }

        /// <summary>
        /// dispose
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// DateTime표시여부
        /// </summary>
        private bool m_IsShowDateTime { get; set; }

        /// <summary>
        /// 머리말표시여부
        /// </summary>
        private bool m_IsShowHeader { get; set; }

        /// <summary>
        /// 바닥말표시여부
        /// </summary>
        private bool m_IsShowFooter { get; set; }

        /// <summary>
        /// 슬라이드번호표시여부
        /// </summary>
        private bool m_IsShowSlideNum { get; set; }

        /// <summary>
        /// Supplies locales, date format strings and calendar types. Most date-related helpers test
        /// it for null and return early, so without it the format combo is left empty, the language
        /// selection is not restored and OnOK returns without calling base.OnOK.
        /// </summary>
        public IDateTimeDlgUtilSite DateTimeDlgUtilSite { get; set; }

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="engine">engine</param>
        public HeaderFooterDlg(Engine engine)
            : base(engine, "hshow_header_footer_dlg.xml")
        {

        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected override void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops; it is set only after the base
            // class has run, so the base dispose runs once.
            if (disposed) return;
            // References are released only on the explicit dispose path, not when called with
            // false.
            if (disposing)
            {
                // The dialog only drops its reference to the site; it does not call Dispose on it.
                DateTimeDlgUtilSite = null;
            }

            // Call Dispose on your base class.
            base.Dispose(disposing);

            disposed = true;
        }

        /// <summary>
        /// 대화상자 초기화
        /// </summary>
        protected override void OnInitDialog()
        {
            // Base initialisation runs before any control lookup, binding or handler below.
            base.OnInitDialog();

            // The tab control gates everything: without it the method returns before any binding,
            // handler or preview is set up.
            Tab tab = this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideTab), true) as Tab;
            if (tab == null) return;

            // Restores the last selected tab from item 0 when that item exists; otherwise the tab
            // keeps the selection the layout gives it.
            if (Set.ItemExist((int)SetId.Main)) tab.SelectedIndex = (int)Set.GetUInt((int)SetId.Main);

            // Each lookup below returns from the method when its control is missing, so a single
            // absent Id leaves the whole dialog unbound, without handlers and without a preview.
            // The direct casts throw when a control of another type carries the Id, rather than
            // yielding null.
            Check dateTimeCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDateTime), true);
            if (dateTimeCheck == null) return;

            Check handoutdateTimeCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDateTime), true);
            if (handoutdateTimeCheck == null) return;

            Check notedateTimeCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDateTime), true);
            if (notedateTimeCheck == null) return;

            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideAutoUpdate), true);
            if (autoUpdateRadio == null) return;

            Radio handoutAutoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutAutoUpdate), true);
            if (handoutAutoUpdateRadio == null) return;

            Radio noteAutoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteAutoUpdate), true);
            if (noteAutoUpdateRadio == null) return;

            // Per tab the date/time group is a checkbox, an auto-update radio, a direct-input
            // radio, a direct-input edit and three combos for display format, language and
            // calendar; all of them must exist on each of the three tabs.
            Combo slidedisplayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDisplayType), true);
            if (slidedisplayTypeCombo == null) return;

            Combo handoutdisplayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDisplayType), true);
            if (handoutdisplayTypeCombo == null) return;

            Combo notedisplayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDisplayType), true);
            if (notedisplayTypeCombo == null) return;

            Combo slideCalTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideCalendarType), true);
            if (slideCalTypeCombo == null) return;

            Combo handoutCalTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutCalendarType), true);
            if (handoutCalTypeCombo == null) return;

            Combo noteCalTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteCalendarType), true);
            if (noteCalTypeCombo == null) return;

            Radio slideDirectInputRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDirectInput), true);
            if (slideDirectInputRadio == null) return;

            Radio handoutDirectInputRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDirectInput), true);
            if (handoutDirectInputRadio == null) return;

            Radio noteDirectInputRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDirectInput), true);
            if (noteDirectInputRadio == null) return;

            Edit slideDirectInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDirectInputEdit), true);
            if (slideDirectInputEdit == null) return;

            Edit handoutDirectInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDirectInputEdit), true);
            if (handoutDirectInputEdit == null) return;

            Edit noteDirectInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDirectInputEdit), true);
            if (noteDirectInputEdit == null) return;

            Combo slidelanguageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideLanguage), true);
            if (slidelanguageCombo == null) return;

            Combo handoutlanguageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutLanguage), true);
            if (handoutlanguageCombo == null) return;

            Combo notelanguageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteLanguage), true);
            if (notelanguageCombo == null) return;

            // Number checkboxes: the slide tab uses IDC_SlideNum, while the handout and note tabs
            // use their page-number items.
            Check slideNumCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideNum), true);
            if (slideNumCheck == null) return;

            Check handoutNumCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutTogglePageNum), true);
            if (handoutNumCheck == null) return;

            Check noteNumCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteTogglePageNum), true);
            if (noteNumCheck == null) return;

            // The title-slide checkbox exists only on the slide tab.
            Check slideNoTitlelageCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_DontDisplayTitleSlide), true);
            if (slideNoTitlelageCheck == null) return;

            Check handoutHeaderCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleHeader), true);
            if (handoutHeaderCheck == null) return;

            Check noteHeaderCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleHeader), true);
            if (noteHeaderCheck == null) return;

            Edit handouHeaderEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleHeaderEdit), true);
            if (handouHeaderEdit == null) return;

            Edit noteHeaderEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleHeaderEdit), true);
            if (noteHeaderEdit == null) return;

            // Footer checkbox and edit pairs exist on every tab, header pairs only on the handout
            // and note tabs.
            Check slideFootertlageCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideToggleBottomText), true);
            if (slideFootertlageCheck == null) return;

            Check handoutFootertlageCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleBottomText), true);
            if (handoutFootertlageCheck == null) return;

            Check noteFootertlageCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleBottomText), true);
            if (noteFootertlageCheck == null) return;

            Edit slideFooterEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideToggleBottomTextEdit), true);
            if (slideFooterEdit == null) return;

            Edit handoutFooterEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleBottomTextEdit), true);
            if (handoutFooterEdit == null) return;

            Edit noteFooterEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleBottomTextEdit), true);
            if (noteFooterEdit == null) return;

            // Fetched as a Button here, its Commanding event is reached further down through a
            // cast to MenuItemBase.
            Button applyAll = (Button)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_ApplyAll), true);
            if (applyAll == null) return;

            // Each control is passed to Binder with Set and the ItemId number of its own item. The
            // language, calendar and display-type combos are not bound here; their Set items are
            // written by hand in the handlers and Init helpers. Of the two radios per tab only the
            // auto-update radio is bound, through BindSelect with DATATYPE_VOID as the last
            // argument.
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDateTime), true), Set, (int)ItemId.IDC_SlideDateTime, false);
            Binder.BindSelect((ISelectEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideAutoUpdate), true), Set, (int)ItemId.IDC_SlideAutoUpdate, (int)DataType.DATATYPE_VOID);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDirectInputEdit), true), Set, (int)ItemId.IDC_SlideDirectInputEdit, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideNum), true), Set, (int)ItemId.IDC_SlideNum, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideToggleBottomText), true), Set, (int)ItemId.IDC_SlideToggleBottomText, false);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideToggleBottomTextEdit), true), Set, (int)ItemId.IDC_SlideToggleBottomTextEdit, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_DontDisplayTitleSlide), true), Set, (int)ItemId.IDC_DontDisplayTitleSlide, false);

            // The handout block matches the slide block, with header check and edit added and the
            // page-number item in place of the slide number.
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDateTime), true), Set, (int)ItemId.IDC_HandoutDateTime, false);
            Binder.BindSelect((ISelectEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutAutoUpdate), true), Set, (int)ItemId.IDC_HandoutAutoUpdate, (int)DataType.DATATYPE_VOID);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDirectInputEdit), true), Set, (int)ItemId.IDC_HandoutDirectInputEdit, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleHeader), true), Set, (int)ItemId.IDC_HandoutToggleHeader, false);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleHeaderEdit), true), Set, (int)ItemId.IDC_HandoutToggleHeaderEdit, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutTogglePageNum), true), Set, (int)ItemId.IDC_HandoutTogglePageNum, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleBottomText), true), Set, (int)ItemId.IDC_HandoutToggleBottomText, false);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleBottomTextEdit), true), Set, (int)ItemId.IDC_HandoutToggleBottomTextEdit, false);

            // The note block repeats the handout bindings with the note item numbers.
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDateTime), true), Set, (int)ItemId.IDC_NoteDateTime, false);
            Binder.BindSelect((ISelectEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteAutoUpdate), true), Set, (int)ItemId.IDC_NoteAutoUpdate, (int)DataType.DATATYPE_VOID);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDirectInputEdit), true), Set, (int)ItemId.IDC_NoteDirectInputEdit, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleHeader), true), Set, (int)ItemId.IDC_NoteToggleHeader, false);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleHeaderEdit), true), Set, (int)ItemId.IDC_NoteToggleHeaderEdit, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteTogglePageNum), true), Set, (int)ItemId.IDC_NoteTogglePageNum, false);
            Binder.BindCheck((ICheckable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleBottomText), true), Set, (int)ItemId.IDC_NoteToggleBottomText, false);
            Binder.BindEdit((ITextEditable)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleBottomTextEdit), true), Set, (int)ItemId.IDC_NoteToggleBottomTextEdit, false);

            // The Init helpers run after binding and read Set to set checked and enabled states,
            // and some write defaults back; all of this happens before any Commanding handler is
            // attached below.
            InitDateTimeCtrl(dateTimeCheck, slidelanguageCombo, slideDirectInputRadio, slideDirectInputEdit, slideCalTypeCombo, autoUpdateRadio, slidedisplayTypeCombo);
            InitSlideNumCtrl(slideNumCheck);
            InitHeaderFooterCtrl(slideFootertlageCheck, slideFooterEdit);
            // The title-slide checkbox is restored with InitSlideNumCtrl, which works for any
            // checkbox whose Id GetItemID maps: it checks the box when its item holds exactly 1.
            InitSlideNumCtrl(slideNoTitlelageCheck);

            // The handout tab restores both header and footer pairs, with the page-number checkbox
            // between them.
            InitDateTimeCtrl(handoutdateTimeCheck, handoutlanguageCombo, handoutDirectInputRadio, handoutDirectInputEdit, handoutCalTypeCombo, handoutAutoUpdateRadio, handoutdisplayTypeCombo);
            InitHeaderFooterCtrl(handoutHeaderCheck, handouHeaderEdit);
            InitSlideNumCtrl(handoutNumCheck);
            InitHeaderFooterCtrl(handoutFootertlageCheck, handoutFooterEdit);

            // The note tab restores the same pairs as the handout tab, footer first.
            InitDateTimeCtrl(notedateTimeCheck, notelanguageCombo, noteDirectInputRadio, noteDirectInputEdit, noteCalTypeCombo, noteAutoUpdateRadio, notedisplayTypeCombo);
            InitHeaderFooterCtrl(noteFootertlageCheck, noteFooterEdit);
            InitSlideNumCtrl(noteNumCheck);
            InitHeaderFooterCtrl(noteHeaderCheck, noteHeaderEdit);

            // Handlers are attached only now, after every control has its initial state.
            tab.Commanding += new EventHandler(tabChange_Commanding);

            dateTimeCheck.Commanding += new EventHandler(slideDateTimeCheck_Commanding);
            // The auto-update and direct-input radios share one handler per tab: EnableAutoUpdate
            // reads only the auto-update radio, so selecting either radio re-evaluates the same
            // state.
            autoUpdateRadio.Commanding += new EventHandler(slideAutoUpdateRadio_Commanding);
            slideDirectInputRadio.Commanding += new EventHandler(slideAutoUpdateRadio_Commanding);
            // One display-type handler serves all three tabs, because it works from the sender's
            // own Id.
            slidedisplayTypeCombo.Commanding += new EventHandler(displayTypeCombo_Commanding);
            slidelanguageCombo.Commanding += new EventHandler(slideLanguageCombo_Commanding);
            slideCalTypeCombo.Commanding += new EventHandler(slideCalTypeCombo_Commanding);
            slideNumCheck.Commanding += new EventHandler(slideNumCheck_Commanding);
            slideFootertlageCheck.Commanding += new EventHandler(slideFooterCheck_Commanding);
            slideNoTitlelageCheck.Commanding += new EventHandler(notitleCheck_Commanding);

            handoutdateTimeCheck.Commanding += new EventHandler(handoutDateTimeCheck_Commanding);
            handoutAutoUpdateRadio.Commanding += new EventHandler(handoutAutoUpdateRadio_Commanding);
            handoutDirectInputRadio.Commanding += new EventHandler(handoutAutoUpdateRadio_Commanding);
            handoutdisplayTypeCombo.Commanding += new EventHandler(displayTypeCombo_Commanding);
            handoutlanguageCombo.Commanding += new EventHandler(handoutLanguageCombo_Commanding);
            handoutCalTypeCombo.Commanding += new EventHandler(handoutCalTypeCombo_Commanding);
            handoutHeaderCheck.Commanding += new EventHandler(handoutHeaderCheck_Commanding);
            handoutNumCheck.Commanding += new EventHandler(handoutSlideNumCheck_Commanding);
            handoutFootertlageCheck.Commanding += new EventHandler(handoutFooterCheck_Commanding);

            notedateTimeCheck.Commanding += new EventHandler(noteDateTimeCheck_Commanding);
            noteAutoUpdateRadio.Commanding += new EventHandler(noteAutoUpdateRadio_Commanding);
            noteDirectInputRadio.Commanding += new EventHandler(noteAutoUpdateRadio_Commanding);
            notedisplayTypeCombo.Commanding += new EventHandler(displayTypeCombo_Commanding);
            notelanguageCombo.Commanding += new EventHandler(noteLanguageCombo_Commanding);
            noteCalTypeCombo.Commanding += new EventHandler(noteCalTypeCombo_Commanding);
            noteHeaderCheck.Commanding += new EventHandler(noteHeaderCheck_Commanding);
            // The note page-number checkbox reuses the handout handler, which only redraws the
            // preview.
            noteNumCheck.Commanding += new EventHandler(handoutSlideNumCheck_Commanding);
            noteFootertlageCheck.Commanding += new EventHandler(noteFooterCheck_Commanding);

            ((MenuItemBase)applyAll).Commanding += new EventHandler(applyAll_Commanding);

            //Preview 그리기
            DrawPreview();
        }

        /// <summary>
        /// 확인
        /// </summary>
        protected override void OnOK()
        {
            // The OK path marks the result as not applied to all before any check that may stop
            // it; the 0 stays even when the locale check below returns early.
            Set.SetUInt((int)ItemId.IDC_ApplyAll, (int)DataType.DATATYPE_INTEGER, 0);

            // The active tab is read from Set item 0 rather than from the Tab control as
            // GetActiveIndex does. Each tab has its own language item, and an index outside the
            // three tabs leaves curLocale at None.
            int activeIndex = (int)Set.GetUInt((int)ItemId.IDC_SlideTab);
            HslDef.Locale curLocale = HslDef.Locale.None;
            switch (activeIndex)
            {
                case (int)TabIndex.Slide:
                    curLocale = (HslDef.Locale)Set.GetUInt((int)ItemId.IDC_SlideLanguage);
                    break;
                case (int)TabIndex.Handout:
                    curLocale = (HslDef.Locale)Set.GetUInt((int)ItemId.IDC_HandoutLanguage);
                    break;
                case (int)TabIndex.Note:
                    curLocale = (HslDef.Locale)Set.GetUInt((int)ItemId.IDC_NoteLanguage);
                    break;
                default:
                    break;
            }

            // Without the site there is no default locale to compare against, and the method
            // returns without calling base.OnOK.
            if (DateTimeDlgUtilSite == null)
            {
                return;
            }        

            HslDef.Locale originalLocale = (HslDef.Locale)DateTimeDlgUtilSite.GetDefaultLocale();

            // Different locales are accepted only when both are in the pair SPA and ESP. Worked
            // cases: current SPA with default ESP reaches base.OnOK; current ESP with default SPA
            // reaches it too; current KO with default SPA shows the IDS_Different_LangID warning
            // and returns without calling base.OnOK; equal locales skip this test entirely.
            if(curLocale != originalLocale)
            {
                if(!(curLocale == HslDef.Locale.SPA || curLocale == HslDef.Locale.ESP) || !(originalLocale == HslDef.Locale.SPA || originalLocale == HslDef.Locale.ESP))
                {
                    Engine.Framework.WarningMessageUsingKey("IDS_Different_LangID");                
                    return;
                }
            }

            base.OnOK();
        }

        /// <summary>
        /// apply all
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void applyAll_Commanding(object sender, EventArgs e)
        {
            // Apply-all writes 1 and calls base.OnOK directly, which bypasses this class's OnOK
            // override and therefore the locale comparison.
            Set.SetUInt((int)ItemId.IDC_ApplyAll, (int)DataType.DATATYPE_INTEGER, 1);
            base.OnOK();
        }
        #region 탭변경

        /// <summary>
        /// 탭변경
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void tabChange_Commanding(object sender, EventArgs e)
        {
            // The OK button is looked up by a literal Id that is not part of ItemId; if it is
            // missing, the handler returns before even redrawing the preview.
            Button OK = (Button)this.Find("IDC_Ok", true);
            if (OK == null) return;

            // The preview follows the newly selected tab because DrawPreview reads the tab index
            // from the control itself.
            DrawPreview();

            // OK stays enabled only on the Slide tab; on the handout and note tabs it is disabled,
            // while the apply-all button is not touched here.
            int tabIndex = GetActiveIndex();
            if (tabIndex != (int)TabIndex.Slide)
            {
                OK.IsEnabled = false;
            }
            else
            {
                OK.IsEnabled = true;
            }
        }

        /// <summary>
        /// isEnableAutomaticUpdating Check
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void slideDateTimeCheck_Commanding(object sender, EventArgs e)
        {
            // Controls are found again by Id on each event rather than kept from OnInitDialog; any
            // of them being null makes EnableDateTime return without changing anything.
            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideAutoUpdate), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDisplayType), true);
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideCalendarType), true);
            Radio directInputRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDirectInput), true);
            Edit directInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDirectInputEdit), true);

            // The preview is drawn before the enable states change, and it takes the date/time
            // flag from Set, so it shows whatever Set holds at this moment.
            DrawPreview();
            slideOnUpdateDateTime(autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
        }

        /// <summary>
        /// 언어 콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void slideLanguageCombo_Commanding(object sender, EventArgs e)
        {
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideCalendarType), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDisplayType), true);

            // OnUpdateFormatCombo rebuilds the calendar and format lists for the new language;
            // afterwards the calendar combo is enabled only when the new language offers more than
            // one calendar. The handout and note language handlers do not repeat this step, so
            // there the calendar combo keeps its previous enabled state.
            OnUpdateFormatCombo(languageCombo, calTypeCombo,displayTypeCombo);
            if(calTypeCombo.ItemsCount > 1)
            {
                calTypeCombo.IsEnabled = true;
            }
            else
            {
                calTypeCombo.IsEnabled = false;
            }            
        }

        /// <summary>
        /// 자동업데이트 라디오버튼 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void slideAutoUpdateRadio_Commanding(object sender, EventArgs e)
        {
            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideAutoUpdate), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDisplayType), true);
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideCalendarType), true);
            Edit directInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDirectInputEdit), true);

            EnableAutoUpdate(autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputEdit);
        }

        /// <summary>
        /// 날짜,시간 표시 콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void displayTypeCombo_Commanding(object sender, EventArgs e)
        {
            // The shared handler takes the combo from the sender, so the stored item follows that
            // combo's own Id; the direct cast throws for a sender that is not a Combo rather than
            // yielding null.
            Combo displayTypeCombo = (Combo)sender;
            if (displayTypeCombo == null) return;

            // Only the selected index is stored; the preview is not redrawn.
            OnUpdateFormatData(displayTypeCombo);
        }

        /// <summary>
        /// 달력종류 콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void slideCalTypeCombo_Commanding(object sender, EventArgs e)
        {
            // The slide tab's display-type Id, language item and calendar item are passed in so
            // that CalTypeCombo can serve all three tabs.
            CalTypeCombo(sender, Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDisplayType), (int)ItemId.IDC_SlideLanguage, (int)ItemId.IDC_SlideCalendarType);
        }

        #region ToggleCheck

        /// <summary>
        /// 표지는 제목 슬라이드입니다.체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void notitleCheck_Commanding(object sender, EventArgs e)
        {
            // The checkbox is looked up again by Id rather than taken from sender. Its nullable
            // IsChecked must hold a value, because reading .Value throws otherwise. The state goes
            // to Set as 1 or 0 under the same item it is bound to, and no preview redraw follows.
            Check notitleCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_DontDisplayTitleSlide), true);
            if (notitleCheck == null) return;

            if (notitleCheck.IsChecked.Value)
            {
                Set.SetUInt((int)ItemId.IDC_DontDisplayTitleSlide, (int)DataType.DATATYPE_INTEGER, 1);
            }
            else
            {
                Set.SetUInt((int)ItemId.IDC_DontDisplayTitleSlide, (int)DataType.DATATYPE_INTEGER, 0);
            }
        }

        /// <summary>
        /// 바닥글 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void slideFooterCheck_Commanding(object sender, EventArgs e)
        {
            // The sender is cast with as, so a sender that is not a Check returns quietly.
            // Checking enables and focuses the footer edit; unchecking only disables it and keeps
            // its text. Set is not written here, so the footer flag DrawPreview reads is whatever
            // Set already holds.
            Check footerCheck = sender as Check;
            if (footerCheck == null) return;

            Edit footerEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideToggleBottomTextEdit), true);
            if (footerEdit == null) return;

            if (footerCheck.IsChecked.Value)
            {
                footerEdit.IsEnabled = true;
                footerEdit.Focus();
            }
            else
            {
                footerEdit.IsEnabled = false;
            }

            DrawPreview();
        }

        /// <summary>
        /// 슬라이드 번호 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void slideNumCheck_Commanding(object sender, EventArgs e)
        {
            // The number flag is written to Set before DrawPreview because SetHeaderFooterFlag
            // reads IDC_SlideNum from Set; swapping the two steps could let the preview use the
            // old value.
            Check slideNumCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideNum), true);
            if (slideNumCheck == null) return;

            if (slideNumCheck.IsChecked.Value)
            {
                Set.SetUInt((int)ItemId.IDC_SlideNum, (int)DataType.DATATYPE_INTEGER, 1);
            }
            else
            {
                Set.SetUInt((int)ItemId.IDC_SlideNum, (int)DataType.DATATYPE_INTEGER, 0);
            }

            DrawPreview();
        }
        #endregion
        #endregion

        #region 유인물

        /// <summary>
        /// 날짜 시간 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutDateTimeCheck_Commanding(object sender, EventArgs e)
        {
            // Same sequence as the slide tab's date/time handler, with the handout control Ids.
            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutAutoUpdate), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDisplayType), true);
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutCalendarType), true);
            Radio directInputRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDirectInput), true);
            Edit directInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDirectInputEdit), true);

            DrawPreview();
            handoutOnUpdateDateTime(autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
        }

        /// <summary>
        /// 자동업데이트 라디오 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutAutoUpdateRadio_Commanding(object sender, EventArgs e)
        {
            // Either handout radio lands here; the auto-update radio's state alone decides the
            // result.
            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutAutoUpdate), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDisplayType), true);
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutCalendarType), true);
            Edit directInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDirectInputEdit), true);

            EnableAutoUpdate(autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputEdit);

        }

        /// <summary>
        /// 언어콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutLanguageCombo_Commanding(object sender, EventArgs e)
        {
            // Unlike on the slide tab, the calendar combo's enabled state is not updated after the
            // lists are rebuilt.
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutCalendarType), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDisplayType), true);

            OnUpdateFormatCombo(languageCombo, calTypeCombo, displayTypeCombo);
        }

        /// <summary>
        /// 달력타입 콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutCalTypeCombo_Commanding(object sender, EventArgs e)
        {
            // Passes the handout display-type Id and handout language and calendar items to the
            // shared calendar routine.
            CalTypeCombo(sender, Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDisplayType), (int)ItemId.IDC_HandoutLanguage, (int)ItemId.IDC_HandoutCalendarType);
        }

        /// <summary>
        /// 유인물 머리말 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutHeaderCheck_Commanding(object sender, EventArgs e)
        {

            // The direct cast throws for a sender that is not a Check, so the null test only
            // covers a null sender. OnUpdateHeaderData writes 1 on check but nothing on uncheck,
            // so the header flag the preview then reads depends on what Set already holds.
            Check headerCheck = (Check)sender;
            if (headerCheck == null) return;

            Edit headerEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleHeaderEdit), true);
            if (headerEdit == null) return;

            OnUpdateHeaderData(headerCheck, headerEdit);

            DrawPreview();
        }

        /// <summary>
        /// 슬라이드 번호 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutSlideNumCheck_Commanding(object sender, EventArgs e)
        {
            // Only redraws; this handler never writes the page-number item, which OnInitDialog
            // binds with BindCheck. It serves both the handout and the note page-number
            // checkboxes.
            DrawPreview();
        }

        /// <summary>
        /// 유인물 머리말 바닥글 체크 박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void handoutFooterCheck_Commanding(object sender, EventArgs e)
        {
            // Same as the slide footer handler, with the handout footer edit.
            Check footerCheck = sender as Check;
            if (footerCheck == null) return;

            Edit footerEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutToggleBottomTextEdit), true);
            if (footerEdit == null) return;

            if (footerCheck.IsChecked.Value)
            {
                footerEdit.IsEnabled = true;
                footerEdit.Focus();
            }
            else
            {
                footerEdit.IsEnabled = false;
            }

            DrawPreview();
        }
        #endregion
        #region 필기

        /// <summary>
        /// 날짜 시간 체크 박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void noteDateTimeCheck_Commanding(object sender, EventArgs e)
        {
            // Same sequence as the slide tab's date/time handler, with the note control Ids.
            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteAutoUpdate), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDisplayType), true);
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteCalendarType), true);
            Radio directInputRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDirectInput), true);
            Edit directInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDirectInputEdit), true);

            DrawPreview();
            noteOnUpdateDateTime(autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
        }

        /// <summary>
        /// 자동업데이트 라디오 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void noteAutoUpdateRadio_Commanding(object sender, EventArgs e)
        {
            // Either note radio lands here; only the auto-update radio's state decides.
            Radio autoUpdateRadio = (Radio)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteAutoUpdate), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDisplayType), true);
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteCalendarType), true);
            Edit directInputEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDirectInputEdit), true);

            EnableAutoUpdate(autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputEdit);
        }

        /// <summary>
        /// 언어 콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void noteLanguageCombo_Commanding(object sender, EventArgs e)
        {
            // As on the handout tab, the calendar combo's enabled state is left unchanged after
            // the rebuild.
            Combo languageCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteLanguage), true);
            Combo calTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteCalendarType), true);
            Combo displayTypeCombo = (Combo)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDisplayType), true);

            OnUpdateFormatCombo(languageCombo, calTypeCombo, displayTypeCombo);
        }

        /// <summary>
        /// 달력타입 콤보 이벤트
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void noteCalTypeCombo_Commanding(object sender, EventArgs e)
        {
            // Passes the note display-type Id and note language and calendar items to the shared
            // calendar routine.
            CalTypeCombo(sender, Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDisplayType), (int)ItemId.IDC_NoteLanguage, (int)ItemId.IDC_NoteCalendarType);
        }

        /// <summary>
        /// 필기 머리말 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void noteHeaderCheck_Commanding(object sender, EventArgs e)
        {

            // Same as the handout header handler, with the note header edit.
            Check headerCheck = (Check)sender;
            if (headerCheck == null) return;

            Edit headerEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleHeaderEdit), true);
            if (headerEdit == null) return;

            OnUpdateHeaderData(headerCheck, headerEdit);

            DrawPreview();
        }

        /// <summary>
        /// 필기 머리말 바닥글 체크박스
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">arguments</param>
        private void noteFooterCheck_Commanding(object sender, EventArgs e)
        {
            // Same as the slide footer handler, with the note footer edit.
            Check footerCheck = sender as Check;
            if (footerCheck == null) return;

            Edit footerEdit = (Edit)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteToggleBottomTextEdit), true);
            if (footerEdit == null) return;

            if (footerCheck.IsChecked.Value)
            {
                footerEdit.IsEnabled = true;
                footerEdit.Focus();
            }
            else
            {
                footerEdit.IsEnabled = false;
            }

            DrawPreview();
        }
        #endregion

        /// <summary>
        /// DateTime컨트롤 Init
        /// </summary>
        /// <param name="dateTimeCheck">dateTimeCheck</param>
        /// <param name="languageCombo">languageCombo</param>
        /// <param name="directInputRadio">directInputRadio</param>
        /// <param name="directInputEdit">directInputEdit</param>
        /// <param name="calTypeCombo">calTypeCombo</param>
        /// <param name="autoUpdateRadio">autoUpdateRadio</param>
        /// <param name="displayTypeCombo">displayTypeCombo</param>
        private void InitDateTimeCtrl(Check dateTimeCheck, Combo languageCombo, Radio directInputRadio, Edit directInputEdit, Combo calTypeCombo, Radio autoUpdateRadio, Combo displayTypeCombo)
        {
            // Any non-zero value in the date/time item counts as shown here, while EnableDateTime
            // enables controls only for exactly 1. Example: a stored 2 checks the box but leaves
            // every date control disabled.
            int isDateTimeShow = (int)Set.GetUInt(GetItemID(dateTimeCheck.Id));
            int locale = GetLocale(languageCombo);
            // The language's default calendar type is computed first; it is -1 when the site or
            // its property set is missing.
            int calType = GetDefaultCalType(locale);           

            // A stored calendar type is used only when date/time is shown and the item exists;
            // otherwise the default is written to Set, replacing any stored value. Example:
            // date/time hidden, stored calendar 2 and default 0 leave 0 in Set.
            if (isDateTimeShow != 0 && Set.ItemExist(GetItemID(calTypeCombo.Id)))
            {
                calType = (int)Set.GetUInt(GetItemID(calTypeCombo.Id));
            }
            else
            {
                Set.SetUInt(GetItemID(calTypeCombo.Id), (int)DataType.DATATYPE_INTEGER, calType);
            }

            // Order matters: the format list is filled for the chosen calendar before the calendar
            // combo is repopulated, and the enable pass last reads ItemsCount of the refilled
            // calendar combo. The edit state set by InitCheckableEdit is overwritten by that
            // enable pass.
            InitCheckableEdit(directInputRadio, directInputEdit);
            // With date/time hidden, the format selection is reset to the language default rather
            // than the stored index.
            InitDateTimeCombo(locale, calType, displayTypeCombo, isDateTimeShow == 0 ? true : false);
            InitLocaleCombo(locale, languageCombo);
            InitCalTypeCombo(locale, calType, calTypeCombo);

            // Check box is checked?
            if (isDateTimeShow == 0)
            {
                // Hidden: every date control is disabled and the checkbox itself is not touched.
                EnableDateTime(0, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
            else
            {
                // Shown: the checkbox is forced on, then the same stored value decides which
                // controls are enabled.
                dateTimeCheck.IsChecked = true;
                EnableDateTime((int)Set.GetUInt(GetItemID(dateTimeCheck.Id)), autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
        }

        /// <summary>
        /// 로캘 가져오기
        /// </summary>
        /// <param name="languageCombo">콤보</param>
        /// <returns>id</returns>
        private int GetLocale(Combo languageCombo)
        {
            // Fallback chain: the stored language item if present, otherwise the site's default
            // locale, and KO only when there is neither a stored item nor a site.
            int locale = (int)HslDef.Locale.KO;
            if (Set.ItemExist(GetItemID(languageCombo.Id)))
            {
                locale = (int)Set.GetUInt(GetItemID(languageCombo.Id));
            }
            else
            {
                if (DateTimeDlgUtilSite == null)
                {
                    return locale;
                }

                locale = DateTimeDlgUtilSite.GetDefaultLocale();
            }

            return locale;
        }

        /// <summary>
        /// Radio, Edit 초기화
        /// </summary>
        /// <param name="Radio">Radio</param>
        /// <param name="Edit">Edit</param>
        private void InitCheckableEdit(Radio Radio, Edit Edit)
        {
            // The edit is only ever enabled here, never disabled, and its text is loaded from Set
            // only when the direct-input radio is checked; IsChecked must hold a value.
            if (Radio.IsChecked.Value)
            {
                Edit.IsEnabled = true;
                Edit.Text = Set.GetString(GetItemID(Edit.Id));
            }
        }

        /// <summary>
        /// 캘린더 타입 가져오기
        /// </summary>
        /// <param name="calTypeCombo">달력타입 콤보</param>
        /// <returns>id</returns>
        private int GetCalType(Combo calTypeCombo)
        {
            // Returns the combo's current selected index when the calendar item exists in Set,
            // else 0; the stored value itself is not read.
            int initCalType = (int)0;
            if (Set.ItemExist(GetItemID(calTypeCombo.Id)))
            {
                initCalType = calTypeCombo.SelectedIndex;
            }

            return initCalType;
        }

        /// <summary>
        /// 날짜 형식 콤보 Init
        /// </summary>
        /// <param name="locale">언어</param>
        /// <param name="calType">달력종류</param>
        /// <param name="displayTypeCombo">날짜,시간 콤보</param>
        /// <param name="isSetdefaultDateTime">설정된 기본값사용 여부</param>
        private void InitDateTimeCombo(int locale, int calType, Combo displayTypeCombo, bool isSetdefaultDateTime)
        {
            if (displayTypeCombo == null)
            {
                return;
            }

            // The list is emptied before the site check, so with no site the combo is left with no
            // entries.
            displayTypeCombo.RemoveAll();

            HslDateTimeManager dateTime = new HslDateTimeManager();
            if (dateTime == null)
            {
                return;
            }            

            if (DateTimeDlgUtilSite == null)
            {
                return;
            }            

            // Each string becomes a Data item inserted at its own position, so combo index i is
            // the i-th string for this locale and calendar, and the indexes stored in Set refer to
            // that order.
            string[] strDateTimes = DateTimeDlgUtilSite.GetDateTimeString(locale, calType);
  
            for (int i = 0; i < strDateTimes.Length; i++)
            {
                Data data = new Data(strDateTimes[i], null, null);
                if (data != null)
                {
                    displayTypeCombo.InsertItem(i, data);
                }
            }

            // data reset
            if (isSetdefaultDateTime == false)
            {
                // When not forced to defaults, a stored index wins; without one the locale's
                // default index is selected and written to Set so later reads find it. A default
                // of -1 is assigned to SelectedIndex, and Set receives whatever index the combo
                // reports afterwards.
                if (Set.ItemExist(GetItemID(displayTypeCombo.Id)))
                {
                    displayTypeCombo.SelectedIndex = (int)Set.GetUInt(GetItemID(displayTypeCombo.Id));
                }
                else
                {
                    displayTypeCombo.SelectedIndex = GetDefaultFormatType(locale);
                    Set.SetUInt(GetItemID(displayTypeCombo.Id), (int)DataType.DATATYPE_INTEGER, displayTypeCombo.SelectedIndex);
                }
            }
            else // 테마,마스터,초안 등을 적용해서 기본값을 설정해줬을 경우 설정값을 따라간다.
            {
                // Forced path: the locale default replaces the stored index whatever it was, and
                // is written back to Set.
                displayTypeCombo.SelectedIndex = GetDefaultFormatType(locale);
                Set.SetUInt(GetItemID(displayTypeCombo.Id), (int)DataType.DATATYPE_INTEGER, displayTypeCombo.SelectedIndex);
            }
        }

        /// <summary>
        /// 언어 콤보 Init
        /// </summary>
        /// <param name="locale">언어</param>
        /// <param name="languageCombo">언어 콤보</param>
        private void InitLocaleCombo(int locale, Combo languageCombo)
        {
            if (DateTimeDlgUtilSite == null)
            {
                return;
            }
            // The selection comes from the site's mapping of locale to list position; Set is not
            // written.
            languageCombo.SelectedIndex = DateTimeDlgUtilSite.GetSelectedIndex(locale);
        }

        /// <summary>
        /// 달력 종류 콤보 Init
        /// </summary>
        /// <param name="locale">언어</param>
        /// <param name="calType">달력종류</param>
        /// <param name="calTypeCombo">달력 종류 콤보</param>
        private void InitCalTypeCombo(int locale, int calType, Combo calTypeCombo)
        {
            // 달력 종류 갯수 Update            
            if (Set.ItemExist(GetItemID(calTypeCombo.Id)))
            {                                
                // The calendar list is rebuilt only when the calendar item exists in Set;
                // InitDateTimeCtrl has either found that item or just written it before calling
                // here. Old items are cleared before the site check, so a missing site leaves the
                // combo empty.
                if (calTypeCombo.ItemsSource != null)
                {
                    calTypeCombo.ItemsSource.Clear();
                }

                if (DateTimeDlgUtilSite == null)
                {
                    return;
                }
                DateTimeDlgUtilSite.UpdateCalTypeCombo(locale, calTypeCombo, Engine);
            }

            // Selection is applied only when calType is below the item count; a larger value keeps
            // the current selection. A calType of -1 passes the test, since any count exceeds -1,
            // and is assigned as the selected index. Example: three calendars and calType 1 select
            // the second entry; calType 3 changes nothing.
            if (calTypeCombo.ItemsCount > calType)
            {
                calTypeCombo.SelectedIndex = calType;
            }            
        }

        /// <summary>
        /// 슬라이드 번호 체크박스 Init
        /// </summary>
        /// <param name="checkbox">체크박스</param>
        private void InitSlideNumCtrl(Check checkbox)
        {
            // retrieve data
            if (Set.GetUInt(GetItemID(checkbox.Id)) == 1)
            {
                // Only an exact 1 checks the box; any other stored number clears it.
                checkbox.IsChecked = true;
            }
            else
            {
                checkbox.IsChecked = false;
            }
        }

        /// <summary>
        /// 머리말,바닥말 체크박스 Init
        /// </summary>
        /// <param name="checkbox">체크박스</param>
        /// <param name="edit">edit</param>
        private void InitHeaderFooterCtrl(Check checkbox, Edit edit)
        {
            // retrieve data
            if (Set.GetUInt(GetItemID(checkbox.Id)) == 1)
            {
                // Checked: the edit is enabled and its text reloaded from the edit's own Set item.
                // Unchecked: the edit is disabled and its text left as it is.
                checkbox.IsChecked = true;
                edit.IsEnabled = true;
                edit.Text = Set.GetString(GetItemID(edit.Id));
            }
            else
            {
                checkbox.IsChecked = false;
                edit.IsEnabled = false;
            }
        }

        /// <summary>
        /// 제목슬라이드는 바닥글 숨김
        /// </summary>
        /// <param name="checkbox">체크박스</param>
        private void InitNoTitleCtrl(Check checkbox)
        {
            // Unlike InitSlideNumCtrl, the item is fixed to IDC_DontDisplayTitleSlide whatever
            // checkbox is passed in; only an exact 1 checks it.
            if (Set.GetUInt((int)ItemId.IDC_DontDisplayTitleSlide) == 1)
            {
                checkbox.IsChecked = true;
            }
            else
            {
                checkbox.IsChecked = false;
            }
        }

        /// <summary>
        /// 날짜 갱신여부에 따른 컨트롤 Enable/Disalbe
        /// </summary>
        /// <param name="enable">날짜 시간 표시 여부</param>
        /// <param name="autoUpdateRadio">자동업데이트 라디오버튼</param>
        /// <param name="displayTypeCombo">날짜 시간 표시 형식</param>
        /// <param name="languageCombo">언어</param>
        /// <param name="calTypeCombo">달력 종류</param>
        /// <param name="directInputRadio">직접입력 라디오버튼</param>
        /// <param name="directInputEdit">직접입력 Edit</param>
        private void EnableDateTime(int enable, Radio autoUpdateRadio, Combo displayTypeCombo, Combo languageCombo, Combo calTypeCombo, Radio directInputRadio, Edit directInputEdit)
        {
            // Any missing control makes the method return before any state changes.
            if (autoUpdateRadio == null)
            {
                return;
            }

            if (displayTypeCombo == null)
            {
                return;
            }

            if (languageCombo == null)
            {
                return;
            }

            if (calTypeCombo == null)
            {
                return;
            }

            if (directInputRadio == null)
            {
                return;
            }

            if (directInputEdit == null)
            {
                return;
            }

            // Everything is disabled first so that each path below only enables what it needs; an
            // enable value other than 1 leaves all six controls disabled.
            autoUpdateRadio.IsEnabled = false;
            displayTypeCombo.IsEnabled = false;
            languageCombo.IsEnabled = false;
            calTypeCombo.IsEnabled = false;           
            directInputRadio.IsEnabled = false;
            directInputEdit.IsEnabled = false;

            // The two radios are enabled, then the auto-update radio takes priority over the
            // direct-input radio. When neither is checked, only the two radios end up enabled.
            if (enable == 1)
            {
                autoUpdateRadio.IsEnabled = true;
                directInputRadio.IsEnabled = true;

                if (autoUpdateRadio.IsChecked.Value)
                {
                    displayTypeCombo.IsEnabled = true;
                    languageCombo.IsEnabled = true;
                    // A single calendar type leaves nothing to choose, so the combo stays disabled
                    // with one entry or none.
                    if (calTypeCombo.ItemsCount > 1)
                    {
                        calTypeCombo.IsEnabled = true;
                    }
                    else
                    {
                        calTypeCombo.IsEnabled = false;
                    }
                }
                else if (directInputRadio.IsChecked.Value)
                {
                    // The edit's current text is written to Set only when its item already exists;
                    // this is the one place in the enable helpers that writes data.
                    if (Set.ItemExist(GetItemID(directInputEdit.Id)))
                    {
                        Set.SetString(GetItemID(directInputEdit.Id), directInputEdit.Text.ToString());
                    }
                    displayTypeCombo.IsEnabled = false;
                    languageCombo.IsEnabled = false;
                    calTypeCombo.IsEnabled = false;
                    directInputEdit.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 자동,직접 입력에 따른 컨트롤 Enable/Disable
        /// </summary>
        /// <param name="autoUpdateRadio">자동업데이트 라디오버튼</param>
        /// <param name="displayTypeCombo">날짜 시간 표시 형식</param>
        /// <param name="languageCombo">언어</param>
        /// <param name="calTypeCombo">달력 종류</param>
        /// <param name="directInputEdit">directInputEdit</param>
        private void EnableAutoUpdate(Radio autoUpdateRadio, Combo displayTypeCombo, Combo languageCombo, Combo calTypeCombo, Edit directInputEdit)        
        {
            // Returns untouched on any missing control; the direct-input radio is not consulted,
            // only the auto-update radio decides.
            if (autoUpdateRadio == null)
            {
                return;
            }

            if (displayTypeCombo == null)
            {
                return;
            }

            if (languageCombo == null)
            {
                return;
            }

            if (calTypeCombo == null)
            {
                return;
            }

            if (directInputEdit == null)
            {
                return;
            }

            displayTypeCombo.IsEnabled = false;
            languageCombo.IsEnabled = false;
            calTypeCombo.IsEnabled = false;
            directInputEdit.IsEnabled = false;

            // Auto update: format, language and, with more than one entry, calendar become
            // editable and the edit is disabled. Otherwise the edit alone is enabled and focused.
            // The date/time checkbox is not read here; the radios are disabled by EnableDateTime
            // while date/time is off.
            if (autoUpdateRadio.IsChecked.Value)
            {
                displayTypeCombo.IsEnabled = true;
                languageCombo.IsEnabled = true;

                if (calTypeCombo.ItemsCount > 1)
                {
                    calTypeCombo.IsEnabled = true;
                }
                else
                {
                    calTypeCombo.IsEnabled = false;
                }

                directInputEdit.IsEnabled = false;
            }
            else
            {
                displayTypeCombo.IsEnabled = false;
                languageCombo.IsEnabled = false;
                calTypeCombo.IsEnabled = false;
                directInputEdit.IsEnabled = true;
                directInputEdit.Focus();
            }
        }

        #region 슬라이드 날짜,시간 갱신

        /// <summary>
        /// isEnableAutomaticUpdating Check
        /// </summary>
        /// <param name="autoUpdateRadio">자동업데이트 라디오버튼</param>
        /// <param name="displayTypeCombo">날짜타입콤보</param>
        /// <param name="languageCombo">언어선택</param>
        /// <param name="calTypeCombo">달력선택</param>
        /// <param name="directInputRadio">직접입력 라디오버튼</param>
        /// <param name="directInputEdit">직접입력</param>
        private void slideOnUpdateDateTime(Radio autoUpdateRadio, Combo displayTypeCombo, Combo languageCombo, Combo calTypeCombo, Radio directInputRadio, Edit directInputEdit)
        {
            // The date/time checkbox is read again and its state becomes 1 or 0 for
            // EnableDateTime, so enabling follows the control, not the value in Set.
            Check dateTimeCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideDateTime), true);
            if (dateTimeCheck == null) return;

            if (dateTimeCheck.IsChecked.Value)
            {
                EnableDateTime(1, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
            else
            {
                EnableDateTime(0, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
        }
        #endregion

        #region 유인물 날짜,시간 갱신

        /// <summary>
        /// isEnableAutomaticUpdating Check
        /// </summary>
        /// <param name="autoUpdateRadio">자동업데이트 라디오버튼</param>
        /// <param name="displayTypeCombo">날짜타입콤보</param>
        /// <param name="languageCombo">언어선택</param>
        /// <param name="calTypeCombo">달력선택</param>
        /// <param name="directInputRadio">직접입력 라디오버튼</param>
        /// <param name="directInputEdit">직접입력</param>
        private void handoutOnUpdateDateTime(Radio autoUpdateRadio, Combo displayTypeCombo, Combo languageCombo, Combo calTypeCombo, Radio directInputRadio, Edit directInputEdit)
        {
            // Handout counterpart of the slide routine, reading IDC_HandoutDateTime.
            Check dateTimeCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutDateTime), true);
            if (dateTimeCheck == null)
            {
                return;
            }

            if (dateTimeCheck.IsChecked.Value)
            {
                EnableDateTime(1, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
            else
            {
                EnableDateTime(0, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
        }
        #endregion
        #region 필기 날짜,시간 갱신

        /// <summary>
        /// isEnableAutomaticUpdating Check
        /// </summary>
        /// <param name="autoUpdateRadio">자동업데이트 라디오버튼</param>
        /// <param name="displayTypeCombo">날짜타입콤보</param>
        /// <param name="languageCombo">언어선택</param>
        /// <param name="calTypeCombo">달력선택</param>
        /// <param name="directInputRadio">직접입력 라디오버튼</param>
        /// <param name="directInputEdit">직접입력</param>
        private void noteOnUpdateDateTime(Radio autoUpdateRadio, Combo displayTypeCombo, Combo languageCombo, Combo calTypeCombo, Radio directInputRadio, Edit directInputEdit)
        {
            // Note counterpart of the slide routine, reading IDC_NoteDateTime.
            Check dateTimeCheck = (Check)this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_NoteDateTime), true);
            if (dateTimeCheck == null)
            {
                return;
            }

            if (dateTimeCheck.IsChecked.Value)
            {
                EnableDateTime(1, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
            else
            {
                EnableDateTime(0, autoUpdateRadio, displayTypeCombo, languageCombo, calTypeCombo, directInputRadio, directInputEdit);
            }
        }
        #endregion

        #region 언어 변경

        /// <summary>
        /// 포맷 콤보 갱신
        /// </summary>
        /// <param name="languageCombo">언어선택</param>
        /// <param name="calTypeCombo">달력선택</param>
        /// <param name="displayTypeCombo">날짜 선택</param>
        private void OnUpdateFormatCombo(Combo languageCombo, Combo calTypeCombo, Combo displayTypeCombo)
        {
            // The language and calendar combos are required; the display-type combo is not tested
            // and is passed on to InitDateTimeCombo, which returns on null.
            if (languageCombo == null)
            {
                return;
            }

            if (calTypeCombo == null)
            {
                return;
            }

            // The calendar list is cleared before the site check, so a missing site leaves it
            // empty and nothing is written to Set.
            if (calTypeCombo.ItemsSource != null)
            {
                calTypeCombo.ItemsSource.Clear();
            }

            if (DateTimeDlgUtilSite == null)
            {
                return;
            }

            // The new locale comes from the site's mapping of the selected position. It is stored
            // under whichever language item matches the combo's Id; an Id matching none of the
            // three stores nothing, yet the lists are still rebuilt.
            int locale = DateTimeDlgUtilSite.GetLocale(languageCombo.SelectedIndex);
            if (languageCombo.Id == Enum.GetName(typeof(ItemId), ItemId.IDC_SlideLanguage))
            {
                Set.SetUInt((int)ItemId.IDC_SlideLanguage, (int)DataType.DATATYPE_INTEGER, locale);
            }
            else if (languageCombo.Id == Enum.GetName(typeof(ItemId), ItemId.IDC_HandoutLanguage))
            {
                Set.SetUInt((int)ItemId.IDC_HandoutLanguage, (int)DataType.DATATYPE_INTEGER, locale);
            }
            else if (languageCombo.Id == Enum.GetName(typeof(ItemId), ItemId.IDC_NoteLanguage))
            {
                Set.SetUInt((int)ItemId.IDC_NoteLanguage, (int)DataType.DATATYPE_INTEGER, locale);
            }
            DateTimeDlgUtilSite.UpdateCalTypeCombo(locale, calTypeCombo, Engine);

            // The calendar resets to the language default rather than keeping the previous choice;
            // a -1 default is neither selected nor stored, but is still passed on as the calendar
            // type for the format list.
            int curType = GetDefaultCalType(locale);
            if (curType >= 0)
            {
                calTypeCombo.SelectedIndex = curType;
                Set.SetUInt(GetItemID(calTypeCombo.Id), (int)DataType.DATATYPE_INTEGER, curType);
            }

            // Passing true forces the format selection to the language default and writes it to
            // Set.
            InitDateTimeCombo(locale, curType, displayTypeCombo, true);
        }

        #endregion

        /// <summary>
        /// 포맷 콤보 데이터 갱신
        /// </summary>
        /// <param name="combo">콤보</param>
        private void OnUpdateFormatData(Combo combo)
        {
            // The combo's Id picks the Set item through GetItemID; an Id it does not map yields -1
            // as the item number.
            Set.SetUInt(GetItemID(combo.Id), (int)DataType.DATATYPE_INTEGER, combo.SelectedIndex);
        }

        /// <summary>
        /// 유인물 페이지 번호 체크박스 Init
        /// </summary>
        /// <param name="check">체크박스</param>
        private void InitSlideNumHandoutCtrl(Check check)
        {
            // retrieve data
            if (Set.GetUInt((int)ItemId.IDC_HandoutTogglePageNum) == 1)
            {
                // Fixed to IDC_HandoutTogglePageNum; only an exact 1 checks the given box.
                check.IsChecked = true;
            }
            else
            {
                check.IsChecked = false;
            }
        }

        /// <summary>
        /// 머리말 체크또는 언체크 시 텍스트 갱신
        /// </summary>
        /// <param name="headerCheck">체크박스</param>
        /// <param name="headerEdit">edit</param>
        private void OnUpdateHeaderData(Check headerCheck, Edit headerEdit)
        {
            // The null tests guard callers that pass controls found by Id.
            if (headerCheck == null)
            {
                return;
            }
            if (headerEdit == null)
            {
                return;
            }

            // Checking writes 1 and enables and focuses the edit. Unchecking only disables the
            // edit and writes nothing, so the stored header flag is left as it was.
            if (headerCheck.IsChecked.Value)
            {
                Set.SetUInt(GetItemID(headerCheck.Id), (int)DataType.DATATYPE_INTEGER, 1);
                headerEdit.IsEnabled = true;
                headerEdit.Focus();
            }
            else
            {
                headerEdit.IsEnabled = false;
            }
        }

        /// <summary>
        /// Item ID from control ID
        /// </summary>
        /// <param name="ctrlID">control ID</param>
        /// <returns>item id</returns>
        private int GetItemID(string ctrlID)
        {
            // Maps a control Id back to its ItemId number, using the same names Enum.GetName
            // produces. IDC_SlideTab, IDC_HeaderFooterSlide, IDC_DateTimeCalType, IDC_ShowFooter
            // and IDC_ApplyAll are not listed, so their Ids give None. Example: "IDC_NoteLanguage"
            // gives 30, "IDC_Ok" gives -1.
            switch (ctrlID)
            {
                case "IDC_SlideDateTime":
                    return (int)ItemId.IDC_SlideDateTime;
                case "IDC_HandoutDateTime":
                    return (int)ItemId.IDC_HandoutDateTime;
                case "IDC_NoteDateTime":
                    return (int)ItemId.IDC_NoteDateTime;
                case "IDC_SlideAutoUpdate":
                    return (int)ItemId.IDC_SlideAutoUpdate;
                case "IDC_HandoutAutoUpdate":
                    return (int)ItemId.IDC_HandoutAutoUpdate;
                case "IDC_NoteAutoUpdate":
                    return (int)ItemId.IDC_NoteAutoUpdate;
                case "IDC_SlideDisplayType":
                    return (int)ItemId.IDC_SlideDisplayType;
                case "IDC_HandoutDisplayType":
                    return (int)ItemId.IDC_HandoutDisplayType;
                case "IDC_NoteDisplayType":
                    return (int)ItemId.IDC_NoteDisplayType;
                case "IDC_SlideLanguage":
                    return (int)ItemId.IDC_SlideLanguage;
                case "IDC_HandoutLanguage":
                    return (int)ItemId.IDC_HandoutLanguage;
                case "IDC_NoteLanguage":
                    return (int)ItemId.IDC_NoteLanguage;
                case "IDC_SlideCalendarType":
                    return (int)ItemId.IDC_SlideCalendarType;
                case "IDC_HandoutCalendarType":
                    return (int)ItemId.IDC_HandoutCalendarType;
                case "IDC_NoteCalendarType":
                    return (int)ItemId.IDC_NoteCalendarType;
                case "IDC_SlideDirectInput":
                    return (int)ItemId.IDC_SlideDirectInput;
                case "IDC_HandoutDirectInput":
                    return (int)ItemId.IDC_HandoutDirectInput;
                case "IDC_NoteDirectInput":
                    return (int)ItemId.IDC_NoteDirectInput;
                case "IDC_SlideDirectInputEdit":
                    return (int)ItemId.IDC_SlideDirectInputEdit;
                case "IDC_HandoutDirectInputEdit":
                    return (int)ItemId.IDC_HandoutDirectInputEdit;
                case "IDC_NoteDirectInputEdit":
                    return (int)ItemId.IDC_NoteDirectInputEdit;
                case "IDC_SlideNum":
                    return (int)ItemId.IDC_SlideNum;
                case "IDC_DontDisplayTitleSlide":
                    return (int)ItemId.IDC_DontDisplayTitleSlide;
                case "IDC_SlideToggleBottomText":
                    return (int)ItemId.IDC_SlideToggleBottomText;
                case "IDC_HandoutToggleBottomText":
                    return (int)ItemId.IDC_HandoutToggleBottomText;
                case "IDC_NoteToggleBottomText":
                    return (int)ItemId.IDC_NoteToggleBottomText;
                case "IDC_SlideToggleBottomTextEdit":
                    return (int)ItemId.IDC_SlideToggleBottomTextEdit;
                case "IDC_HandoutToggleBottomTextEdit":
                    return (int)ItemId.IDC_HandoutToggleBottomTextEdit;
                case "IDC_NoteToggleBottomTextEdit":
                    return (int)ItemId.IDC_NoteToggleBottomTextEdit;
                case "IDC_HandoutToggleHeader":
                    return (int)ItemId.IDC_HandoutToggleHeader;
                case "IDC_NoteToggleHeader":
                    return (int)ItemId.IDC_NoteToggleHeader;
                case "IDC_HandoutToggleHeaderEdit":
                    return (int)ItemId.IDC_HandoutToggleHeaderEdit;
                case "IDC_NoteToggleHeaderEdit":
                    return (int)ItemId.IDC_NoteToggleHeaderEdit;
                case "IDC_HandoutTogglePageNum":
                    return (int)ItemId.IDC_HandoutTogglePageNum;
                case "IDC_NoteTogglePageNum":
                    return (int)ItemId.IDC_NoteTogglePageNum;
                default:
                    return (int)ItemId.None;
            }
        }

        /// <summary>
        /// 프리뷰그리기를 위한 설정값 초기화
        /// </summary>
        private void SetHeaderFooterFlag(int tabIndex)
        {
            // Loads the four preview flags from Set for one tab, each true only for a stored exact
            // 1. The slide tab has no header, so its header flag is forced false. An index outside
            // the three tabs leaves the flags from the previous call.
            switch (tabIndex)
            {
                case (int)TabIndex.Slide:
                    m_IsShowDateTime = Set.GetUInt((int)ItemId.IDC_SlideDateTime) == 1 ? true : false;
                    m_IsShowHeader = false;
                    m_IsShowSlideNum = Set.GetUInt((int)ItemId.IDC_SlideNum) == 1 ? true : false;
                    m_IsShowFooter = Set.GetUInt((int)ItemId.IDC_SlideToggleBottomText) == 1 ? true : false;
                    break;
                case (int)TabIndex.Handout:
                    m_IsShowDateTime = Set.GetUInt((int)ItemId.IDC_HandoutDateTime) == 1 ? true : false;
                    m_IsShowHeader = Set.GetUInt((int)ItemId.IDC_HandoutToggleHeader) == 1 ? true : false;
                    m_IsShowFooter = Set.GetUInt((int)ItemId.IDC_HandoutToggleBottomText) == 1 ? true : false;
                    m_IsShowSlideNum = Set.GetUInt((int)ItemId.IDC_HandoutTogglePageNum) == 1 ? true : false;
                    break;
                case (int)TabIndex.Note:
                    m_IsShowDateTime = Set.GetUInt((int)ItemId.IDC_NoteDateTime) == 1 ? true : false;
                    m_IsShowHeader = Set.GetUInt((int)ItemId.IDC_NoteToggleHeader) == 1 ? true : false;
                    m_IsShowFooter = Set.GetUInt((int)ItemId.IDC_NoteToggleBottomText) == 1 ? true : false;
                    m_IsShowSlideNum = Set.GetUInt((int)ItemId.IDC_NoteTogglePageNum) == 1 ? true : false;
                    break;
            }
        }

        /// <summary>
        /// 미리보기 그리기
        /// </summary>
        private void DrawPreview()
        {
            // Flags are refreshed from Set before drawing because the preview receives them as
            // arguments; both calls read the tab index from the control.
            SetHeaderFooterFlag(GetActiveIndex());
            DrawPreviewHeaderFooter(GetActiveIndex(), m_IsShowHeader, m_IsShowFooter, m_IsShowSlideNum, m_IsShowDateTime);
        }
        
        /// <summary>
        /// 선택된 탭인덱스 얻기
        /// </summary>
        /// <returns>선택된 탭 인덱스</returns>
        private int GetActiveIndex()
        {
            // Falls back to 0, the Slide tab, when the tab control cannot be found.
            Tab tab = this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideTab), true) as Tab;
            if (tab == null) return 0;

            return tab.SelectedIndex;
        }

        /// <summary>
        /// 활성화된 탭 가져오기
        /// </summary>
        /// <returns>활성화 된 탭</returns>
        private string GetPreviewID()
        {
            // Each tab has its own preview control; an index outside the three tabs uses the slide
            // preview's Id.
            Tab tab = this.Find(Enum.GetName(typeof(ItemId), ItemId.IDC_SlideTab), true) as Tab;
            switch (tab.SelectedIndex)
            {
                case (int)TabIndex.Slide:
                    return "IDC_PreviewHeaderFooter";
                case (int)TabIndex.Handout:
                    return "IDC_PreviewHeaderFooterHandout";
                case (int)TabIndex.Note:
                    return "IDC_PreviewHeaderFooterNote";
                default:
                    return "IDC_PreviewHeaderFooter";
            }
        }
       
        /// <summary>
        /// 미리보기 그림 그리기
        /// </summary>
        /// <param name="activeIndex">탭인덱스</param>
        /// <param name="isHeader">머리말여부</param>
        /// <param name="isFooter">바닥말여부</param>
        /// <param name="isSlideNum">슬라이드번호표시여부</param>
        /// <param name="isDateTime">DateTime표시여부</param>
        private void DrawPreviewHeaderFooter(int activeIndex, bool isHeader, bool isFooter, bool isSlideNum, bool isDateTime)
        {
            // Only the active tab's preview is updated; the others keep their last settings until
            // their tab is selected and DrawPreview runs again.
            HslPreviewHeaderFooter preview = this.Find(GetPreviewID(), true) as HslPreviewHeaderFooter;
            if (preview != null)
            {
                // The dialog hands itself to the preview as the interface that provides
                // GetPageImage, then sets the flags and requests a redraw with InvalidateVisual.
                preview.DrawPreviewIntf = this as IHslDrawPreviewHeaderFooter;
                preview.ActiveIndex = activeIndex;
                preview.IsDateTime = isDateTime;
                preview.IsHeader = isHeader;
                preview.IsFooter = isFooter;
                preview.IsSlideNum = isSlideNum;
                preview.InvalidateVisual();
            }
        }

        /// <summary>
        /// 달력에 따른 날짜,시간 표시형식 기본값 가져오기
        /// </summary>
        ///<param name="locale">언어 로케일</param>
        /// <returns>타입 인덱스</returns>
        private int GetDefaultFormatType(int locale)
        {
            // Both default lookups read an application property chosen by the site for the locale.
            // With no site, or when the property is not an HncParameterSet, they return -1, which
            // callers pass on as an index.
            if (DateTimeDlgUtilSite == null)
            {
                return -1;
            }

            object obj = HslApp.Instance.AppProperty.GetProperty(DateTimeDlgUtilSite.GetDateType(locale));
            HncParameterSet hps = obj as HncParameterSet;
            if (hps == null) return -1;

            // dtFormatType gives the default format index, the counterpart of dtCalType in
            // GetDefaultCalType.
            return hps.GetInt((int)PropId.dtFormatType);
        }

        /// <summary>
        /// 언어에 따른 날짜,시간 달력 타입 기본값 가져오기
        /// </summary>
        /// <param name="locale">언어 로캘</param>
        /// <returns>타입 인덱스</returns>
        private int GetDefaultCalType(int locale)
        {
            // Same lookup as GetDefaultFormatType, returning -1 on the same failures.
            if (DateTimeDlgUtilSite == null)
            {
                return -1;
            }

            object obj = HslApp.Instance.AppProperty.GetProperty(DateTimeDlgUtilSite.GetDateType(locale));
            HncParameterSet hps = obj as HncParameterSet;
            if (hps == null) return -1;

            return hps.GetInt((int)PropId.dtCalType);
        }

        /// <summary>
        /// 달력에 따른 날짜 형식 변경
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="displayType">날짜형식 콤보</param>
        /// <param name="languageID">언어 아이디</param>
        /// <param name="calendarID">달력 아이디</param>
        private void CalTypeCombo(object sender, string displayType, int languageID, int calendarID)
        {
            // The display combo is found by the Id passed in and the calendar combo comes from the
            // sender, which lets the three tab handlers share this routine.
            Combo displayTypeCombo = (Combo)this.Find(displayType, true);
            if (displayTypeCombo == null) return;

            Combo calTypeCombo = sender as Combo;
            if (calTypeCombo == null) return;

            // The locale fallback matches GetLocale, except that with no stored language and no
            // site the method returns before storing anything.
            int locale = (int)HslDef.Locale.KO;
            if (Set.ItemExist(languageID))
            {
                locale = (int)Set.GetUInt(languageID);
            }
            else
            {
                if (DateTimeDlgUtilSite == null)
                {
                    return;
                }
                locale = DateTimeDlgUtilSite.GetDefaultLocale();
            }

            // The new calendar is stored, the format list is rebuilt with the stored format index
            // reapplied, and then both the stored index and the selection are overwritten with 0.
            // A calendar change therefore always selects the first format. Example: a stored
            // format 3 is applied during the rebuild and then replaced by 0.
            int calType = calTypeCombo.SelectedIndex;
            Set.SetUInt(calendarID, (int)DataType.DATATYPE_INTEGER, calType);
            InitDateTimeCombo(locale, calType, displayTypeCombo, false);
            Set.SetUInt(GetItemID(displayTypeCombo.Id), (int)DataType.DATATYPE_INTEGER, 0);
            displayTypeCombo.SelectedIndex = 0;
        }

        #region IHslDrawPreviewHeaderFooter 멤버

        /// <summary>
        /// 미리보기의 그림을 반환함.
        /// </summary>
        /// <param name="activeIndex">탭인덱스</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="isHeader">머리말여부</param>
        /// <param name="isFooter">바닥말여부</param>
        /// <param name="isSlideNum">슬라이드번호표시여부</param>
        /// <param name="isDateTime">DateTime표시여부</param>
        /// <returns>미리보기 그림</returns>
        public Hnc.Controls.Image GetPageImage(int activeIndex, double width, double height, bool isHeader, bool isFooter, bool isSlideNum, bool isDateTime)
        {
            // Without a current frame or image manager there is no picture and null is returned.
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null) return null;

            HslUIImageManager uiManager = frame.GetUIImageManager();
            if (uiManager == null) return null;

            System.Drawing.SizeF size = new System.Drawing.SizeF(0.0f, 0.0f);

            // Handout and note previews use the note page size and the slide tab the slide size;
            // that size's aspect ratio decides the thumbnail height.
            if (activeIndex == (int)TabIndex.Handout || activeIndex == (int)TabIndex.Note)
            {
                size = frame.GetSlideNoteSize();
            }
            else
            {
                size = frame.GetSlideSize();
            }

            // Height follows the page proportions at the requested width, truncated to whole
            // pixels. Example: a 960 by 540 slide and a width of 200 give a ratio of 0.5625 and a
            // 200 by 112 thumbnail, 112.5 being truncated.
            float heightRatio = size.Height / size.Width;
            int thumbnailHeight = (int)(width * heightRatio);
            int thumbnailWidth = (int)width;

            // The manager returns a bitmap handle; a zero handle yields null, otherwise the handle
            // is wrapped into an Image through the engine.
            System.IntPtr hBitmap = uiManager.GetHeaderFooterThumbnail(
                    activeIndex,
                    thumbnailWidth, thumbnailHeight,
                    isHeader, isFooter, isSlideNum, isDateTime);

            return hBitmap == System.IntPtr.Zero ? null : Hnc.Controls.Image.CreateFromHBitmap(Engine, hBitmap);
        }
        #endregion
    }
}

/*
 * Shows six checkboxes for note-master layout elements, each bound to the Set item with the same
 * index, 0 through 5, in the order header, date, area, body, footer, slide number. A box whose
 * item is nonzero when the dialog opens is disabled, so the user can change only elements whose
 * items start at zero.
 */
#region

using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using HncParameterSetModule;

#endregion

namespace Hsl.Dlg
{
    class SlideNoteMasterLayoutDlg : ParameterSetDlg
    {
        #region ctor
        public SlideNoteMasterLayoutDlg(Engine engine)
            : base(engine, "hshow_slide_note_master_layout_dlg.xml")
        {
        }
        #endregion

        #region override
        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            // All six controls are looked up first. If any is missing, the method returns before
            // binding anything, so nothing is bound partly. The casts are direct, so a control of
            // another type throws instead of giving null.
            Check checkHeader = (Check)Find("IDC_Header", true);
            if (checkHeader == null) return;
            Check checkDate = (Check)Find("IDC_Date", true);
            if (checkDate == null) return;
            Check checkArea = (Check)Find("IDC_Area", true);
            if (checkArea == null) return;
            Check checkBody = (Check)Find("IDC_Body", true);
            if (checkBody == null) return;
            Check checkFooter = (Check)Find("IDC_Footer", true);
            if (checkFooter == null) return;
            Check checkSlideNumber = (Check)Find("IDC_SlideNumber", true);
            if (checkSlideNumber == null) return;

            Binder.BindCheck((ICheckable)Find("IDC_Header", true), Set, 0, false);
            Binder.BindCheck((ICheckable)Find("IDC_Date", true), Set, 1, false);
            Binder.BindCheck((ICheckable)Find("IDC_Area", true), Set, 2, false);
            Binder.BindCheck((ICheckable)Find("IDC_Body", true), Set, 3, false);
            Binder.BindCheck((ICheckable)Find("IDC_Footer", true), Set, 4, false);
            Binder.BindCheck((ICheckable)Find("IDC_SlideNumber", true), Set, 5, false);

            EnableControl(checkHeader, 0);
            EnableControl(checkDate, 1);
            EnableControl(checkArea, 2);
            EnableControl(checkBody, 3);
            EnableControl(checkFooter, 4);
            EnableControl(checkSlideNumber, 5);
        }

        /// <summary>
        /// Reads the item value after binding and disables the box when that value is nonzero; for
        /// example, item 4 equal to 1 leaves IDC_Footer greyed out. A zero value leaves the enabled
        /// state as it was, and nothing here enables a box again.
        /// </summary>
        private void EnableControl(Check check, int ItemIndex)
        {
            bool isPlaceholder = Set.GetUInt(ItemIndex) != 0;
            if (isPlaceholder)
            {
                check.IsEnabled = false;
            }
        }
        #endregion

        public enum SetId
        {
            Main = 0,
        }

        public enum ItemId
        {
            None = -1,

            IDC_Header = 0,
            IDC_Date = 1,
            IDC_Area = 2,
            IDC_Body = 3,
            IDC_Footer = 4,
            IDC_SlideNumber = 5,
        }
    }
}

/*
 * Declares the new-template dialog loaded from hshow_new_template_dlg.xml. The class adds no
 * handling of its own beyond the base initialisation.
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
    sealed class TemplateDlg : ParameterSetDlg
    {
        #region ctor
        public TemplateDlg(Engine engine)
            : base(engine, "hshow_new_template_dlg.xml")
        {

        }
        #endregion

        #region override
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
        }
        #endregion

        public enum SetId
        {
            Main = 0,
        }

        /// <summary>
        /// Set item indices 0 to 3, named after the dialog's controls; nothing in this class reads
        /// them.
        /// </summary>
        public enum ItemId
        {
            None = -1,

            IDC_NewPresentation = 0,
            IDC_OpenRecentPresentation = 1,
            IDC_ThemeList = 2,
            IDC_DontShowAgain = 3,
        }
    }
}

using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;
using Hnc.Office.Pres.Dlg;
using Hnc.Office.Sheets.Dlg;
using Hnc.Office.Word;
using Hnc.Office.Word.Dlg;

namespace EvraRix
{
    /// <summary>
    /// Empty subclass; the command framework setup comes entirely from the OfficeFramework base
    /// class.
    /// </summary>
    class EvraRixOfficeFramework : OfficeFramework
    {
        public EvraRixOfficeFramework()
        {
        }
    }

}

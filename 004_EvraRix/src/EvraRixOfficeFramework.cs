/*
 * Subclasses OfficeFramework with an empty constructor, adding no behavior of its own.
 */
using Hnc.Controls.Widgets;
using Hnc.Office;
using Hnc.Office.Dlg;

namespace EvraRix
{
    class EvraRixOfficeFramework : OfficeFramework
    {
        public EvraRixOfficeFramework()
        {
        }
    }

}

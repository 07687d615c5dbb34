/*
 * Updater adding nothing to HslUpdater; the constructor does no work.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncOfficeModule;

namespace Hsl.Updater.File
{
    class CloseDocumentUpdater : HslUpdater
    {
        public CloseDocumentUpdater()
        {

        }
    }

}

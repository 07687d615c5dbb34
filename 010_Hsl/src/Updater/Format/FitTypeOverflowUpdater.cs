/*
 * Enables the widget only when a current frame exists and no table is among the selected shapes,
 * per IsEnableSelectTable.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class FitTypeOverflowUpdater : HslUpdater
    {    
        protected override bool OnIsEnabled()
        {
            return IsEnableSelectObject.IsEnableSelectTable();
        }     
    }
}

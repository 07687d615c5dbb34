/*
 * Updater that adds no behaviour to HslUpdater; its constructor does nothing.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hnc.Controls.Views;
using System.Windows;

namespace Hsl.Updater.Edit
{
    class LastWorkExcuteUpdater : HslUpdater
    {
        public LastWorkExcuteUpdater()
        {
        }
    }

}

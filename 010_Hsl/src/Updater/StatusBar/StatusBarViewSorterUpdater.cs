/*
 * Uses the StatusBarViewModeUpdater behavior unchanged and adds no members of its own.
 */
using System.Windows;
using System.Windows.Controls;

using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.StatusBar
{
    class StatusBarViewSorterUpdater : StatusBarViewModeUpdater
    {
        
    }

}

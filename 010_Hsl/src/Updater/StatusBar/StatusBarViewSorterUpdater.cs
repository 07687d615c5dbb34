using System.Windows;
using System.Windows.Controls;

using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Structs;
using Talretec.Controls.Widgets.Ribbon;

namespace Hsl.Updater.StatusBar
{
    /// <summary>
    /// Sorter-view button. All of its behaviour comes from StatusBarViewModeUpdater.
    /// </summary>
    class StatusBarViewSorterUpdater : StatusBarViewModeUpdater
    {
        
    }

}

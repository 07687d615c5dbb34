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
    /// Slide-show button. All of its behaviour comes from StatusBarViewModeUpdater.
    /// </summary>
    class StatusBarViewSlideShowUpdater : StatusBarViewModeUpdater
    {
        
    }
}

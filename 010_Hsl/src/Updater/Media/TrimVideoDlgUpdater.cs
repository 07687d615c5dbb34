using Hsl.UpdaterModule;
using Hsl.Updater;
using Talretec.Controls.Widgets;
using HslAppModule;
using Talretec.Log;
using System.Windows;
using Talretec.Controls.Views;
using TalretecVideoModule;
using TalretecCommonModule;
using Talretec.Foundation.Interface;

namespace Hsl.Updater.Media
{
    /// <summary>
    /// Adds no behaviour of its own; all command state comes from HslUpdater.
    /// </summary>
    class TrimVideoDlgUpdater : HslUpdater
    {
    }
}

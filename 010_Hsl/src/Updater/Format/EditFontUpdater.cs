using System.Windows.Controls;

using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;
using Hnc.Controls.Util;
using Hnc.Controls;
using Hnc.Controls.Gallery;
using Hnc.Controls.Widgets.Data;

namespace Hsl.Updater.Format
{
    /// <summary>
    /// Uses HslUpdater behaviour unchanged, with no overrides.
    /// </summary>
    class EditFontUpdater : HslUpdater
    {
    }
}

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using Hsl.Define.HslDef;
using HslAppModule;
using Hsl.Updater;
using Hnc.Foundation.Document.Info;
using Hnc.Controls.Widgets.Data;

namespace Hsl.Updater.Format
{
    /// <summary>
    /// Uses HslUpdater behaviour unchanged, with no overrides.
    /// </summary>
    class ApplyFontAllNoteUpdater : HslUpdater
    {
    }
}

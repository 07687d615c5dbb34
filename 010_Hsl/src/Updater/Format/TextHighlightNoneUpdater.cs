using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
using Hnc.Controls.Widgets.Contract.Data;

using HslAppModule;
using Hsl.Define.HslDef;
using Hsl.Updater;

namespace Hsl.Updater.Format
{    
    /// <summary>
    /// Checkable item with base behaviour only.
    /// </summary>
    class TextHighlightNoneUpdater : HslCheckableUpdater
    {    
    }
}

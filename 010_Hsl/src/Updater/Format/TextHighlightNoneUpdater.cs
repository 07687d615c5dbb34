/*
 * Checkable updater with no members; all behavior comes from HslCheckableUpdater.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

using HslAppModule;
using static Hsl.Define.HslDef;
using Hsl.Updater;

namespace Hsl.Updater.Format
{    
    class TextHighlightNoneUpdater : HslCheckableUpdater
    {    
    }
}

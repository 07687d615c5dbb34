/*
 * Declares a number-field updater with no members; all behavior comes from
 * HslNumberEditableUpdater.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;
using HslAppModule;
using Hsl.Updater;

namespace Hsl.Updater.Format
{
    class TextBoxMarginBottomUpdater : HslNumberEditableUpdater
    {
    }
}

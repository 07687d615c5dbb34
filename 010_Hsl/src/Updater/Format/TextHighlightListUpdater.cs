/*
 * Color-picker updater for text highlight; its constructor only passes ParameterType.Text to
 * HslColorPickerUpdater.
 */
using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;

using HslAppModule;
using static Hsl.Define.HslDef;
using Hsl.Updater;
 
namespace Hsl.Updater.Format
{
    class TextHighlightListUpdater : HslColorPickerUpdater
    {
        public TextHighlightListUpdater()
            : base(ParameterType.Text)
        {

        }
    }
}

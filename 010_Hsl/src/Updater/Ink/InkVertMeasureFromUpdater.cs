using System.Windows;
using System.Windows.Controls;

using Talretec.Controls;
using Talretec.Controls.AttrType;
using Talretec.Controls.Widgets;
using Talretec.Controls.Widgets.Ribbon;
using Talretec.Controls.Core;
using HParameterSetModule;
using Talretec.Controls.Graphics.Themes;
using Talretec.Controls.Structs;

using HslAppModule;
using TalretecParameterSetModule;
using TalretecKernelApi32;
using Talretec.Office.Util;


namespace Hsl.Updater.Ink
{
    /// <summary>
    /// Gives the vertical measure-from combo a default choice, so it never shows with nothing
    /// selected.
    /// </summary>
    class InkVertMeasureFromUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            Combo combo = widget as Combo;
            if (combo == null)
            {
                return;
            }


            // An index of -1 means no item is selected. This falls back to the first entry and
            // leaves any real selection alone.
            if (combo.SelectedIndex == -1)
            {
                combo.SelectedIndex = 0;
            }
        }
    }
}

/*
 * Handles updates for a Combo widget by calling GetSelectedItem and discarding the result; a null
 * widget or one that is not a Combo is skipped.
 */
using Hnc.Controls.Widgets;
using HncOfficeModule;
using Hnc.Office;
using HslAppModule;
using System.Windows.Controls;
using Hnc.Controls;
using System.Windows;

namespace Hsl.Updater.Workspace
{
    class TranslateWSDocumentLaguageUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag = 1)
        {
            if (widget == null)
                return;
            Combo combo1 = widget as Combo;
            if (combo1 == null)
                return;
            combo1.GetSelectedItem();
        }
    }
}

/*
 * Base for widgets that show several selected items at once: OnUpdate ignores widgets that are not
 * IMultiSelectEditable, calls the OnEnabledItem hook, then assigns the indexes a subclass returns
 * for the widget's Id.
 */
using System.Collections.Generic;

using Hnc.Controls;
using Hnc.Controls.Native;
using Hnc.Controls.Widgets;
 
using HslAppModule;

namespace Hsl.Updater
{
    abstract class HslMultiSelectEditableUpdater : HslUpdater
    {
        protected abstract System.Collections.Generic.IList<int> OnGetSelectedIndexes(string id);

        protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
        {
            if (!(widget is IMultiSelectEditable))
            {
                return;
            }
            IMultiSelectEditable _multiSelectEditable = widget as IMultiSelectEditable;
            this.OnEnabledItem(_multiSelectEditable);
            _multiSelectEditable.SelectedIndexes = this.OnGetSelectedIndexes(_multiSelectEditable.Id);
        }

        /// <summary>
        /// Empty by default; it always runs before SelectedIndexes is set.
        /// </summary>
        protected virtual void OnEnabledItem(IMultiSelectEditable selectEditable)
        {       
        }

    }
}

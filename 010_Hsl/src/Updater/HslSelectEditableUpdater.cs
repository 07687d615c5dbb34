/*
 * Base for updaters of selectable widgets. Each update calls the OnInit hook first, so subclasses
 * can prepare the widget, then sets SelectedIndex from OnGetSelectedIndex for the widget's id.
 */
using Hnc.Controls.Widgets;

namespace Hsl.Updater
{
    abstract class HslSelectEditableUpdater : HslUpdater
    {
        protected abstract int OnGetSelectedIndex(string id);

        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is ISelectEditable))
            {
                return;
            }

            OnInit(widget);

            ISelectEditable selectEditable = widget as ISelectEditable;
            selectEditable.SelectedIndex = OnGetSelectedIndex(selectEditable.Id);
        }

        protected virtual void OnInit(Widget widget)
        {
        }
    }
}

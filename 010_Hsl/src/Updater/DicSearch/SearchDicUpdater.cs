/*
 * Sets IsEnabled to true on every update when the widget is a Button; any other widget is left as
 * it is.
 */
namespace Hsl.Updater.DicSearch
{
    using Hnc.Controls.Widgets;
    using Hnc.Controls.AttrType;

    class SearchDicUpdater : HslUpdater
    {
        protected override void OnUpdate(Widget widget, int flag)
        {
            if (!(widget is Button))
            {
                return;
            }

            Button button = widget as Button;
            if (button == null)
            {
                return;
            }

            button.IsEnabled = true;
        }
    }
}

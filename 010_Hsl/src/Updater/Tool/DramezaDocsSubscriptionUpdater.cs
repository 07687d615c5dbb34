/*
 * Shows the widget only while the engine's IsShowAdView is set, and gives the separator next to it
 * the same visibility.
 */
namespace Hsl.Updater.Tool
{
    class DramezaDocsSubscriptionUpdater : HslUpdater
    {
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            base.OnVisible(widget);

            if (widget == null || widget.Engine == null)
                return;

            if (widget.Engine.IsShowAdView)
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Show;
            else
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Hide;

            // The separator is found by its Id under the widget's parent and simply copies the
            // widget's visibility, so both appear or vanish together.
            var sep = widget.Parent.Find("IDC_DramezaDocsSubscriptionSeparator", false);
            if (sep != null)
                sep.Visibility = widget.Visibility;
        }
    }
}

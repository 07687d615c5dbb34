/*
 * Hides the widget when the framework has both the LightSize and TFOffice options set, and shows
 * it otherwise.
 */
namespace Hsl.Updater.Tool
{
    class RunHcmSetUIUpdater : HslUpdater
    {
        /// <summary>
        /// Returns false for a null widget or when both options are set; either option on its own
        /// leaves the widget visible.
        /// </summary>
        public bool IsVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget == null)
                return false;

            // 경량HE, TF버전에서는 표시 제한
            if (widget.Engine.Framework.IsOption(Hnc.Controls.OptionDef.LightSize) &&
                widget.Engine.Framework.IsOption(Hnc.Controls.OptionDef.TFOffice))
                return false;

            return true;
        }

        /// <summary>
        /// Visibility is rewritten on every call, so a widget hidden earlier is shown again once
        /// IsVisible turns true.
        /// </summary>
        protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
        {
            if (widget == null)
                return;

            if (!IsVisible(widget))
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Hide;
            else
                widget.Visibility = Hnc.Controls.AttrType.Visibility.Show;
        }
    }
}

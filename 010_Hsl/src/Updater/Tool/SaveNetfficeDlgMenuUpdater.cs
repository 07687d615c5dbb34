/*
 * Updater that hides its widget under the "LightSize" option and, on update, sets a button caption
 * from one of two string resources.
 */
using Hnc.Controls;
using Hnc.Controls.Widgets;
using HncOfficeModule;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Tool
{
    class SaveNetfficeDlgMenuUpdater : HslUpdater
    {
        protected override void OnVisible(Widget widget)
        {
            base.OnVisible(widget);

            widget.Visibility = widget.Engine.Framework.IsOption("LightSize") ? AttrType.Visibility.Collapsed : AttrType.Visibility.Visible;
        }

        protected override void OnUpdate(Widget widget, int flag)
        {
            // Widgets that are not a Button are left unchanged.
            var button = widget as Button;
            if (null == button)
                return;

            // A custom Netffice setup selects IDS_NETFFICE_EDU; otherwise the caption is
            // IDS_NetfficeDlg.
            var netffice = new NetfficeUtilProxy();
            if (netffice.IsCustomNetffice())
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_NETFFICE_EDU");
            else
                button.Caption = HslApp.ControlEngine.StringManager.GetString("IDS_NetfficeDlg");
        }
    }

}

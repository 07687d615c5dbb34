/*
 * Shows the current zoom percentage as a button caption. This happens only when the widget is a
 * Button placed in the QAT container and both a current frame and its UI helper exist. In every
 * other case the widget is left untouched.
 */
using System.Text;
using Hnc.Controls;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;

namespace Hsl.Updater.View
{
    class ZoomDlgUpdater : HslUpdater
	{
		protected override void OnUpdate(Widget widget, int flag)
		{
			Button button = widget as Button;
			if (button == null)
			{
				return;
			}

			if (button.ContainerType == ContainerType.QAT)
			{
				HslFrame cuurFrame = HslApp.Instance.Current;

				if (cuurFrame == null)
				{
					return;
				}

				HslAppModule.HslUIHelper uiHelper = cuurFrame.GetUIHelper();

				if (uiHelper == null)
				{
					return;
				}

				StringBuilder sb = new StringBuilder();
                // A zoom of 150 produces the caption "150%".
                sb.AppendFormat("{0}%", uiHelper.GetZoom());
                button.Caption = sb.ToString();
			}
		}
	}
}

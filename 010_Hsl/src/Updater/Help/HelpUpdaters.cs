/*
 * Visibility updaters for help-menu entries. Four of them share one rule through
 * IOptionalVisibility. In each, IsVisible returns false when the framework has either of two
 * options set, and OnVisible applies that result after the base call. The fifth updater shows its
 * widget only when the PrivateLabel option exists and its value equals 2, and hides it in every
 * other case.
 */
using Hnc.Controls;
using Hnc.Controls.AttrType;
using Hnc.Controls.Widgets;

namespace Hsl.Updater.Help
{
	class OnlineUpdater : HslUpdater, IOptionalVisibility
	{
		public bool IsVisible(Widget widget)
		{
			// Either option alone hides the entry, and the order of the two checks does not change
			// the result.
			if (widget.Engine.Framework.IsOption("DisableOnlineService") || widget.Engine.Framework.IsOption("TFOffice"))
				return false;

			return true;
		}

		protected override void OnVisible(Widget widget)
		{
			base.OnVisible(widget);

			// The base OnVisible runs first, so the assignment below has the final say on
			// visibility.
			if (!IsVisible(widget))
				widget.Visibility = Visibility.Invisible;
			else
				widget.Visibility = Visibility.Visible;
		}
	}

	class WebQnADlgUpdater : HslUpdater, IOptionalVisibility
	{
		public bool IsVisible(Widget widget)
		{
			if (widget.Engine.Framework.IsOption("TFOffice") || widget.Engine.Framework.IsOption("DisableOnlineService"))
				return false;

			return true;
		}

		protected override void OnVisible(Widget widget)
		{
			base.OnVisible(widget);

			if (!IsVisible(widget))
				widget.Visibility = Visibility.Invisible;
			else
				widget.Visibility = Visibility.Visible;
		}
	}

	class OfficeHoneyPotUpdater : HslUpdater, IOptionalVisibility
	{
		public bool IsVisible(Widget widget)
		{
			if (widget.Engine.Framework.IsOption("TFOffice") || widget.Engine.Framework.IsOption("DisableOnlineService"))
				return false;

			return true;
		}

		protected override void OnVisible(Widget widget)
		{
			base.OnVisible(widget);

			if (!IsVisible(widget))
				widget.Visibility = Visibility.Invisible;
			else
				widget.Visibility = Visibility.Visible;
		}
	}

	class UserFeedbackDlgUpdater : HslUpdater, IOptionalVisibility
	{
		public bool IsVisible(Widget widget)
		{
			if (widget.Engine.Framework.IsOption("TFOffice") || widget.Engine.Framework.IsOption("DisableOnlineService"))
				return false;

			return true;
		}

		protected override void OnVisible(Widget widget)
		{
			base.OnVisible(widget);

			if (!IsVisible(widget))
				widget.Visibility = Visibility.Invisible;
			else
				widget.Visibility = Visibility.Visible;
		}
	}

	class MypageMelteVanUpdater : HslUpdater
	{
		protected override void OnVisible(Widget widget)
		{
			base.OnVisible(widget);

			Visibility visibility = Visibility.Invisible;
			// IsOption is tested first, so GetOption is read only when the option is present.
			// Example: a value of 1 leaves the widget invisible.
			if (widget.Engine.Framework.IsOption("PrivateLabel") && widget.Engine.Framework.GetOption("PrivateLabel") == 2)
				visibility = Visibility.Visible;

			widget.Visibility = visibility;
		}
	}
}

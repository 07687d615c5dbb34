/*
 * Decides whether the path-rotation option button is shown for the selected shape's animation. It
 * reads the selection's animation properties into a parameter set, collapses the button, and shows
 * it again only when an animation exists, has a type item, and its path type is CurveHLin.
 */
using Hsl.Updater;
using HncParameterSetModule;
using Hnc.Controls.Widgets;
using Hnc.Controls.Views;
using Hnc.Controls;
using AttrType = Hnc.Controls.AttrType;

namespace Hsl.Updater.Animation
{
	class AnimationOptionPathRotationUpdater : HslCheckableUpdater
	{
		protected override void OnVisible(Hnc.Controls.Widgets.Widget widget)
		{
			// With no frame or frame proxy, the method returns before touching the widget, so its
			// visibility stays as it was.
			HslFrame selectFrame = HslApp.Instance.Current;
			if (selectFrame == null)
				return;

			if (selectFrame.FrameProxy == null)
				return;

			HncParameterSet animation = new HncParameterSet((int)CommandItem.AnimationOption);
			int selectAnimationCount = selectFrame.GetSelectShapeAnimationProperty(animation);
			if (animation == null)
				return;

			Button addSetBtn = widget as Button;
			if (addSetBtn == null)
			{
				animation.Dispose();
				return;
			}

			((Hnc.Controls.Views.View)addSetBtn).Visibility = AttrType.Visibility.Collapse;
					
			if (selectAnimationCount == 0)
			{
				animation.Dispose();
				return;
			}

			if (!animation.ItemExist((int)CommandItem.AnimationType))
			{
				animation.Dispose();
				return;
			}

			// 만약 애니메이션의 타입이 경로 이동이 아니라면 회전 옵션 표시X
			if (animation.GetUInt((int)CommandItem.AnimationPathType) != (int)AnimationPathType.CurveHLin)
			{
				animation.Dispose();
				return;
			}

			((Hnc.Controls.Views.View)addSetBtn).Visibility = AttrType.Visibility.Visible;
			animation.Dispose();
		}
	}
}

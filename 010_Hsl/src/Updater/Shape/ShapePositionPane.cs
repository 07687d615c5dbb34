/*
 * Provides the updaters for the shape size controls. The width and height updaters add nothing to
 * their number-editing base. The aspect-ratio updater reads check item 40963 from the current
 * frame's NvPr set and pushes it into a checkable widget.
 */
using HncParameterSetModule;
using Hsl.Updater.Shape;
using Hnc.Office.Util;

namespace Hsl.Updater.Shape
{
	//宽度
	class ShapeWidthUpdater : HslNumberEditableUpdater
	{
		public ShapeWidthUpdater() : base()
		{

		}
	}

	//高度
	class ShapeHeightUpdater : HslNumberEditableUpdater
	{
		public ShapeHeightUpdater() : base()
		{

		}
	}

	//保持宽高比
	class LockAspectRatioUpdater : HslCheckableUpdater
	{
		protected override void OnUpdate(Hnc.Controls.Widgets.Widget widget, int flag)
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
			{
				return;
			}
			var uiHelper = frame.GetUIHelper();
			if (uiHelper == null)
			{
				return;
			}
			// This stays null when no NvPr set is available, so the widget receives a null check
			// state.
			bool? result = null;
			using (HncParameterSet ps1 = uiHelper.GetNvPrSet())
			{
				if (ps1 != null)
				{
					result = NvPrUtil.GetCheck(ps1, 40963);
				}
			}
			(widget as Hnc.Controls.Widgets.ICheckable).IsChecked = result;
		}

	}

}

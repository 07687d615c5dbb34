/*
 * Reports the selected diagram layout using the current frame's UI helper index. It returns -1
 * when there is no frame or no helper.
 */
using Hsl.Updater;
using Hnc.Controls.Widgets;
using HslAppModule;

namespace Hsl.Updater.Diagram
{
    class DiagramLayoutListUpdater : HslSelectEditableUpdater
	{
		protected override int OnGetSelectedIndex(string id)
		{
			HslFrame diagramFrame = HslApp.Instance.Current;
			if (diagramFrame == null)
				return -1;

			HslUIHelper diagramHelper = diagramFrame.GetUIHelper();
			if (diagramHelper == null)
				return -1;

			return diagramHelper.GetDiagramLayoutIndex();
		}
	}
}


namespace Hsl.Updater.Edit
{
	class SmartSearchUpdater : HslUpdater
	{
		/// <summary>
		/// Needs a current frame and a marker; otherwise the command stays disabled.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			HslFrame frame = HslApp.Instance.Current;
			if (frame == null)
				return false;

			HslAppModule.HslMarker marker = frame.GetMarker();
			if (marker == null)
				return false;
			
			// 범위선택상태가 아니면 비활성화(MSO기능이 개체 선택에 대해서는 동작하지 않음)
			if (!marker.IsSelectionText())
				return false;

			return true;
		}
	}
}


namespace Hsl.Updater.File
{
    class SaveYandexDiskDlgUpdater : HslUpdater
    {
		/// <summary>
		/// Replaces the base check entirely: enabled unless the trial has ended.
		/// </summary>
		protected override bool OnIsEnabled()
		{
			var frame = HslApp.Instance.Current;
			if (frame.IsTrialDaysOver() == true) // 트라이얼 기간이 지난 경우 클라우드가 비활성화된다.
			{
				return false;
			}

			return true;
		}
	}
}

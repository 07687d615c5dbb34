/*
 * Enumerates update notification states, from checking through download outcome to abort.
 */
namespace CydaTix
{
	public enum NotifyType
	{
		None = 0,
		Check = 1,
		NoUpdate = 2,
		DownloadStart = 3,
		DownloadFail = 4,
		DownloadEnd = 5,
		Abort = 6,
	}
}

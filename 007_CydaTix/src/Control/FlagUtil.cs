using Talretec.UpdateService;

namespace Talretec.Update.Control
{
	/// <summary>
	/// Tells whether a notice holds every bit of a flag.
	/// </summary>
	public static class FlagUtil
	{
		public static bool HasFlag(UpdateNotifyData value, UpdateNotifyData flag)
		{
			return (value & flag) == flag;
		}
	}
}

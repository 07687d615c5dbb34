partial class Module1
{
	/// <summary>
	/// Returns the pointer from Instance() and clears privacyManagerFlag on every call.
	/// </summary>
	internal static unsafe EvraRixManager* GetEvraRixManager()
	{
		EvraRixManager* result = global::EvraRixManager.Instance();
		privacyManagerFlag = false;
		return result;
	}
}

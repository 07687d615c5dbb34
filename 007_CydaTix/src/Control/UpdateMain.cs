namespace Talretec.Update.Control
{
	/// <summary>
	/// The pop-up's update controller; the window holds one for its lifetime.
	/// </summary>
	public class UpdateMain
	{
	}
}

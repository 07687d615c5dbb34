/*
 * Delegate types for control events, with or without an integer parameter, and UI updates.
 */
namespace Hwp.Dlg
{
	public delegate void ControlEventHandler(string id, string eventName);
	public delegate void ControlEventHandlerWithParam(string id, string eventName, int param);
	public delegate void ControlUpdateUI(string tag);
}

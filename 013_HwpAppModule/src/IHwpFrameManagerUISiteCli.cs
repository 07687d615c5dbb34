/*
 * Declares a UI site's two callbacks: exit handling and frame-proxy creation.
 */
namespace HwpAppModule
{
	public interface IHwpFrameManagerUISiteCli
	{
		void OnExit();
		HwpFrameProxy OnCreateFrame();
	}
}

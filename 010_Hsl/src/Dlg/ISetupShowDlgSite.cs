/*
 * Declares the one callback a show setup dialog uses: getting a stamp path for a type.
 */
namespace Hsl.Dlg
{
	public interface ISetupShowDlgSite
	{
		string GetStampPath(int type);
	}
}

// Stand-in for the vendor framework's command codes passed to update calls.
namespace Hnc.Controls.Commands
{
    public enum Code
    {
        Update_Status = 1,
    }
}

// Stand-in for the vendor frame's handler of HNet host service status changes.
namespace Hnc.Frame
{
    public delegate void HNetStatusHandler(object sender, int status, string functionKey);
}

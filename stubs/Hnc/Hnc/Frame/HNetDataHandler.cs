// Stand-in for the vendor frame's handler of data the HNet host service relays to the application.
namespace Hnc.Frame
{
    public delegate void HNetDataHandler(object sender, string header, string data, string savePath);
}

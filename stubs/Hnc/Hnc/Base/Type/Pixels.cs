// Stand-in for the vendor framework's Pixels (a 32-bit BGRA pixel block).
namespace Hnc.Base.Type
{
    public class Pixels
    {
        public Pixels(int width, int height, byte[] data) { Width = width; Height = height; Data = data; }
        public int Width { get; private set; }
        public int Height { get; private set; }
        public byte[] Data { get; private set; }
    }
}

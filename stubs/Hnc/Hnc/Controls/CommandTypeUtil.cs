// Stand-in for the vendor framework's CommandTypeUtil: tells a live preview (hovering a gallery item) from a real run.
namespace Hnc.Controls
{
    public static class CommandTypeUtil
    {
        public static bool IsPrevious(CommandType type) { return type == CommandType.Preview; }
    }
}

// Stand-in for the vendor framework's PrefTag (typed preference entries).
namespace Hnc.Controls
{
    public class PrefTag
    {
        public enum PrefTagType : byte
        {
            Bool,
            UChar,
            UInt,
        }
    }
}

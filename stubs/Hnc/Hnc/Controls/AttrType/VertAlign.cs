// Stand-in for the vendor framework's VertAlign.
namespace Hnc.Controls.AttrType
{
    public enum VertAlign
    {
        Top,
        Center,
        Bottom,
        Middle = Center,
    }
}

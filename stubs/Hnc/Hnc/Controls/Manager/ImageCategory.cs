// Stand-in for the vendor framework's ImageCategory.
namespace Hnc.Controls.Manager
{
    public enum ImageCategory
    {
        Default,
        Etc,
        Images,
        General,
        PNG,
        Menu,
    }
}

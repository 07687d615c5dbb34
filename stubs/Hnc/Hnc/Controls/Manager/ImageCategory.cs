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
        Dlg,
        Normal,
        Office,
        Local = 10,
        MenuIcon = 11,
        NamedOnly = 12,
    }
}

// Stand-in for the vendor framework's BaseDef (its older names for widget attribute values).
namespace Hnc.Controls
{
    public static class BaseDef
    {
        public static class Visibility
        {
            public const AttrType.Visibility Visible = AttrType.Visibility.Visible;
            public const AttrType.Visibility Collapsed = AttrType.Visibility.Collapsed;
        }
    }
}

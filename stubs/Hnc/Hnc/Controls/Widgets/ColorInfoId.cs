// Stand-in for the vendor framework's ColorInfoId (item ids of a colour parameter set).
namespace Hnc.Controls.Widgets
{
    public enum ColorInfoId
    {
        IDC_Type = 0,
    }
}

// Stand-in for the vendor document runtime's DocParameterSetFacilityId: ids of the document parameter sets.
namespace Hnc.Controls.Document.Runtime
{
    public enum DocParameterSetFacilityId
    {
        DocActInput = 0x6A00,
        TrendlineOptionParam,
    }
}

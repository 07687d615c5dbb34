// Stand-in for the spreadsheet's parameter-set module ids (values only keep the members distinct).
namespace HclParameterSetModule
{
    public enum HclParameterIds : uint
    {
        AllocID = 0x4001,
        AllocSerialNo = 0x4002,
    }
}

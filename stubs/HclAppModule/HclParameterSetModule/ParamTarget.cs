// Stand-in for the spreadsheet's parameter-set module: the ids of its parameter sets (values only keep the members distinct).
namespace HclParameterSetModule
{
    public enum ParamTarget : uint
    {
        MorPivotQueryPage3 = 0x0B01,
    }
}

// Stand-in for the spreadsheet engine's AdvancedDataFilterDlgID enum (values only keep the members distinct).
namespace HclEngineWrapper100
{
    public enum AdvancedDataFilterDlgID
    {
        ADFD_CopyAreaValid = 0,
        ADFD_CriteriaAnd = 1,
        ADFD_CriteriaOr = 2,
        ADFD_CriteriaCond = 3,
        ADFD_CopyAreaType = 4,
        ADFD_WithTitle = 5,
    }
}

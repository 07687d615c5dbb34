// Stand-in for the native engine module's PropId (item ids of a date/time field's property set).
namespace HslAppModule
{
    public enum PropId
    {
        dtFormatType = 1,
        dtCalType = 2,
    }
}

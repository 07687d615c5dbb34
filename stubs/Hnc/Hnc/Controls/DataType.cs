// Stand-in for the vendor framework's DataType (type of a control property value).
namespace Hnc.Controls
{
    public enum DataType
    {
        DATATYPE_VOID,
        DATATYPE_INTEGER,
    }
}

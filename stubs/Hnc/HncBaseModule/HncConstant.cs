// Stand-in for the vendor base module's HncConstant: parameter item ids, types and return codes.
namespace HncBaseModule
{
    public enum HncConstant
    {
        RANGE_TYPE_ALL = 0,
        RANGE_TYPE_LIST = 1,
        LTRET_OK = 1,
        PRMT_STR = 1,
        PRMT_BSTR = 2,
        PRMT_WORD_APPLY = 3,
        PRMT_CHAR_CODE = 101,
        PRMT_SYMBOL_ID = 102,
        PRMT_SUBSETNAME = 103,
        PRMT_LIST_VIEW = 104,
        PRMT_MESSAGE_ID = 105,
        PAGEDEF_RESULTMSG = 106,
    }
}

// Stand-in for the vendor framework's HTEXTEDIT_PARA_ID: ids it exchanges with the engine as ints.
public static class HTEXTEDIT_PARA_ID
{
    public const int UPARA_EXLINE_TYPE = 1;
    public const int UPARA_LINEGAP_CONTROL = 2;
    public const int UPARA_MAXLOGUNITGAP = 3;
}

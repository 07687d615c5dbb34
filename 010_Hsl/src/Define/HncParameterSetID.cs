namespace Hsl
{
    /// <summary>
    /// Parameter set ids and their item ids used with the show actions.
    /// </summary>
    public enum HncParameterSetID
    {
        HPSET_SET_DOCINFO = 0xe200,
        HPARAM_ALL_SET_PAGE,
        Insert,
        SheetCtr,
    }
}

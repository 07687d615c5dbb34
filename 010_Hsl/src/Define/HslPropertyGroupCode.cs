namespace Hsl
{
    /// <summary>
    /// Ids the commands exchange with the engine and the dialogs as ints.
    /// </summary>
    public static class HslPropertyGroupCode
    {
        public const int HNC_SPMC_SI_ITEM_ACTION_COPY = 1;
        public const int HNC_SPMC_SI_ITEM_ACTION_REPLACE = 2;
        public const int HNC_SPPI_COL = 3;
        public const int HNC_SPPI_END = 4;
        public const int HNC_SPPI_ITEMID = 5;
        public const int HNC_SPPI_PARAINDEX = 6;
        public const int HNC_SPPI_ROW = 7;
        public const int HNC_SPPI_SHAPENAME = 8;
        public const int HNC_SPPI_START = 9;
        public const int HNC_SPPI_TRANSLATEDTEXT = 10;
    }
}

// Stand-in for the native engine module's TranslationState.
namespace HslAppModule
{
    public static class TranslationState
    {
        public const int KTRANS_STATUS_INIT = 1;
        public const int KTRANS_STATUS_TRANSLATING = 2;
        public const int KTRANS_STATUS_REVIEW = 3;
    }
}

// Stand-in for the native engine module's HslUserPaymentApiType.
namespace HslAppModule
{
    public static class HslUserPaymentApiType
    {
        public const int kUserPaymentApiType_Login = 1;
        public const int kUserPaymentApiType_Expert = 2;
    }
}

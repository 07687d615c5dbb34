// Stand-in for the vendor parameter-set module's WordParameter (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class WordParameter
    {
        public const int LINEBRUSH = 1;
    }
}

// Stand-in for the vendor HncParameterSetModule.ParameterId: ids exchanged with the engine as ints.
namespace HncParameterSetModule
{
    public static class ParameterId
    {
        public const int ELEMENT_PROPERTY_ID = 1;
        public const int VIEW_CURSOR_TYPE = 2;
    }
}

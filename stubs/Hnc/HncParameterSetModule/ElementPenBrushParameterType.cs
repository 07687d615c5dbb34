// Stand-in for the vendor parameter-set module's ElementPenBrushParameterType (item ids of its parameter sets).
namespace HncParameterSetModule
{
    public static class ElementPenBrushParameterType
    {
        public const int PARAM_PEN_PENTYPE = 1;
    }
}

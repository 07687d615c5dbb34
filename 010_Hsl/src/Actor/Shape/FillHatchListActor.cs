/*
 * Reads hatch patterns from the PATTERNS list through the default selection flow.
 */
namespace Hsl.Actor.Shape
{
    class FillHatchListActor : HslSelectEditableActor
    {
        public FillHatchListActor()
        {
            this.ParameterType = HslAppModule.ParameterType.PATTERNS;
        }
    }
}

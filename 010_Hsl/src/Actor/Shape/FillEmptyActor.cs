/*
 * Runs the base execution and, only if it succeeds, clears the application's shape-color property
 * by setting it to null.
 */
namespace Hsl.Actor.Shape
{
    using HncParameterSetModule;
    using HslAppModule;
    using Hsl.Define;

    internal class FillEmptyActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            bool result = base.OnExecute(set);
            if (result)
            {
                HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_SHAPE_COLOR, null);
            }

            return result;
        }
    }
}

/*
 * Runs the base execution and, only if it succeeds, clears the application's outline-color
 * property by setting it to null.
 */
namespace Hsl.Actor.Shape
{
    using HncParameterSetModule;
    using HslAppModule;
    using Hsl.Define;

    internal class OutlineEmptyActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            bool result = base.OnExecute(set);
            if (result)
            {
                HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_OUTLINE_COLOR, null);
            }

            return result;
        }
    }
}

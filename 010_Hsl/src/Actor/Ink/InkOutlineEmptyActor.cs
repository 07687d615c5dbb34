/*
 * After the base execution succeeds, clears the application's outline color property by setting it
 * to null; a failed execution leaves it unchanged.
 */
using HncParameterSetModule;
using Hnc.Controls;
using Hsl.Define;

namespace Hsl.Actor.Ink
{
    class InkOutlineEmptyActor : HslActor
    {
        protected override bool OnExecute(HncParameterSet set)
        {
            bool bResult = base.OnExecute(set);

            if (bResult)
                HslApp.Instance.AppProperty.SetProperty(HslDef.HslFrameProperty.HSL_PROPERTY_OUTLINE_COLOR, null);

            return bResult;
        }
    }
}

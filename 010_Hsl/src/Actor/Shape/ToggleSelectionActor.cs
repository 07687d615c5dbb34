/*
 * Fills the default parameter set's item 0x4000 (type code 8) with 1 when
 * ToggleSelectionUpdater.IsContainsSelection() is true and 0 otherwise; a null set returns false.
 */
namespace Hsl.Actor.Shape
{
    using HncParameterSetModule;
    using HslAppModule;

    internal class ToggleSelectionActor : HslActor
    {
        protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            if (set == null)
            {
                return false;
            }

            set.SetUInt(0x4000, 8, Hsl.Updater.Shape.ToggleSelectionUpdater.IsContainsSelection() ? 1 : 0);

            return true;
        }
    }
}

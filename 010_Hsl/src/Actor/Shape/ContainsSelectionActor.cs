/*
 * Fills the default parameter set with 0 in item 0x4000 (type code 8); a null set returns false.
 */
namespace Hsl.Actor.Shape
{
    using HslAppModule;

    internal class ContainsSelectionActor : HslActor
    {
        protected override bool OnGetDefault(ref HncParameterSetModule.HncParameterSet set)
        {
            if (set == null)
            {
                return false;
            }

            set.SetUInt(0x4000, 8, 0);

            return true;
        }
    }
}

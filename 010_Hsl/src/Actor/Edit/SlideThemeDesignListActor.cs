/*
 * Passes a parameter set and maps each list id to a group index by parsing it as an int: "7" gives
 * 7, and an id that fails to parse, such as "" or null, gives -1.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;
    using HslAppModule;

    internal class SlideThemeDesignListActor : HslSelectEditableActor
    {
        public SlideThemeDesignListActor()
        {
            base.ParameterType = HslAppModule.ParameterType.SET;
        }

        protected override int OnGetGroupIndex(string id)
        {
            int index = 0;
            if (!int.TryParse(id, out index))
            {
                return -1;
            }
            return index;
        }
    }
}

/*
 * Passes its parameter as a set and takes group indices straight from numeric ids: "3" gives 3,
 * while an id that int.TryParse rejects, such as "a" or null, gives -1.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;
    using HslAppModule;

    internal class InsertSlideListActor : HslSelectEditableActor
    {
        public InsertSlideListActor()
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

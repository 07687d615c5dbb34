/*
 * Its default set writes -1 with type 9 into item 0x7001 and always reports success.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;

    internal class InsertAllSlideThemeDesignActor : HslActor
    {
        protected override bool OnGetDefault(ref HncParameterSet set)
        {
            set.SetUInt(0x7001, 9, -1);
            return true;
        }
    }
}

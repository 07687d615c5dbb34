/*
 * Marks itself initialized without any further setup. On execute it shows workspace item 0xd00b on
 * the current frame's workspace site, returning false when there is no frame or no site.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;

    internal class OtherLayoutActor : HslActor
    {
        protected override bool OnInit(HslCommand command)
        {
            // The base OnInit is not called, so setting IsInit here is the whole initialization.
            base.IsInit = true;
            return true;
        }

        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame current = HslApp.Instance.Current;
            if (current == null)
            {
                return false;
            }
            if (current.WorkspaceSite == null)
            {
                return false;
            }
            current.WorkspaceSite.Show(0xd00b, true);
            return true;
        }
    }
}

/*
 * Running forwards OLE command 0x5e09 to the current frame and returns that call's result; args is
 * not used.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;

    internal class LinkOleDlgActor : HslFrameActor
    {
        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            return HslApp.Instance.Current.ProcessOleCmdMsg(0x5e09);
        }
    }
}

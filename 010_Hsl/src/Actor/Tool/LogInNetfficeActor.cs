using Hnc.Controls;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// Signs in to the cloud drive from the launcher and refreshes the interface when the sign-in
    /// succeeds (the command LogInNetffice).
    /// </summary>
    class LogInNetfficeActor : IActor
    {
        public bool Run(RunEventArgs args)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            if (NetfficeUtil.LoginNetffice())
                HslApp.Framework.Update(4096);

            return true;
        }

        public void Dispose()
        {
        }
    }
}

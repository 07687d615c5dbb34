/*
 * Closes the application's frame window and reports success.
 */
using Hnc.Controls;

namespace EvraRix
{
    internal class ExitActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            EvraRixApp.Instance.FrameWindow.Close();
            return true;
        }
    }
}

/*
 * Opens help through HelpUtil on the control engine, passing null for both other arguments.
 */
using Hnc.Controls;

namespace EvraRix
{
    internal class HelpDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            HelpUtil.DoHelp(EvraRixApp.ControlEngine, null, null);
            return true;
        }
    }
}

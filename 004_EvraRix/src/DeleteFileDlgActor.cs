/*
 * Hands file deletion to the privacy view and always returns true.
 */
using Hnc.Controls;

namespace EvraRix
{
    internal class DeleteFileDlgActor : EvraRixActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            EvraRixApp.Instance.privacyView.DeleteFile();
            return true;
        }
    }
}

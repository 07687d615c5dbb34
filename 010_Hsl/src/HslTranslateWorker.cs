/*
 * A BackgroundWorker whose StopWorker halts a translation only while the current frame's translate
 * manager reports it as proceeding. It tells the manager to stop, then requests cancellation if
 * the worker is busy. Dispose only sets the flag.
 */
using System.ComponentModel;
using HslAppModule;

namespace Hsl
{
    public class HslTranslateWorker : BackgroundWorker
    {
        private bool disposed;

        public HslTranslateWorker()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposed) return;


            disposed = true;
        }

        public void StopWorker()
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslTranslateManager translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            if (translateManager.GetTranslateState() == HslTranslateManager.HSL_TRANSLATE_STATE.TRANSLATE_STATE_PROCEEDING)
            {
                translateManager.OnTranslateStop();

                // CancelAsync throws when WorkerSupportsCancellation is false, hence the check.
                if (IsBusy && WorkerSupportsCancellation == true)
                {
                    CancelAsync();
                }

                return;
            }
        }
    }
}

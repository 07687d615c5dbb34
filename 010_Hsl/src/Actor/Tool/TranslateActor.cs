/*
 * Runs a background translation of a fixed kind, chosen at construction, through the current
 * frame's translate manager and shared translate worker. OnRun prepares the manager and attaches
 * this actor's DoWork and completion handlers to the worker. It starts the worker, or detaches the
 * handlers again when the state is 3, the language pair check fails, or the worker is busy. DoWork
 * hands the stored kind and the current slide's GUID to the manager before starting. Completion
 * activates the result view and detaches both handlers.
 */
namespace Hsl.Actor.Tool
{
    using System.ComponentModel;
    using HslAppModule;
    using HncParameterSetModule;
    using Hnc.Controls;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Views;
    using Hnc.Controls.Panels;
    

    class TranslateActor : HslWorkspaceViewActor
    {
        /// <summary>
        /// Value handed to OnTranslateType when the work runs; only the constructor sets it.
        /// </summary>
        private int m_TranslateType;

        /// <summary>
        /// Numbering starts at 0 and the rest follow in order, so SELECTED_TEXT is 1, SHAPE is 2
        /// and SLIDE is 3.
        /// </summary>
        public enum TranslateType
        {
            TRANSLATE_TYPE_NONE = 0,
            TRANSLATE_TYPE_SELECTED_TEXT,
            TRANSLATE_TYPE_SHAPE,
            TRANSLATE_TYPE_SLIDE,
        }

        public TranslateActor(int type)
        {
            m_TranslateType = type;
            WorkspaceId = "IDC_Translate";
        }

        protected override bool OnRun(RunEventArgs args)
        {
            base.OnRun(args);

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            HslTranslateManager manager = frame.FrameProxy.GetTranslateManager();
            if (null == manager)
            {
                return false;
            }

            // State 3 skips OnTranslateReady; the state is read again after the handlers are
            // attached.
            int transType = (int)manager.GetTranslateState();

            if (transType != 3)
            {
                manager.OnTranslateReady();
            }

            HslTranslateWorker worker = frame.TranslateWorker;
            if (null == worker)
            {
                return false;
            }
            worker.WorkerSupportsCancellation = true;
            worker.DoWork += new DoWorkEventHandler(translateWorker_DoWork);
            worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);

            // In state 3 a running worker is stopped instead of starting a new run. The handlers
            // just added are removed so they do not pile up on the shared worker.
            if ((int)manager.GetTranslateState() == 3)
            {
                if (worker.IsBusy == true && worker.WorkerSupportsCancellation == true)
                {
                    worker.StopWorker();
                }

                // A new delegate for the same method and instance compares equal, so this removes
                // the one added above.
                worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
                worker = null;

                return false;
            }

            if( false == manager.CheckSelectedLanguagePair() )
            {
                worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
                return false;
            }

            // A busy worker is left running and this actor's pair is removed, so only the handlers
            // of the run in progress stay attached.
            if (false == worker.IsBusy)
            {
                worker.RunWorkerAsync();
            }
            else
            {
                worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
            }

            worker = null;

            return true;
        }

        void translateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslWorkspace workspace = frame.WorkspaceSite;
            if (null == workspace)
            {
                return;
            }

            // 번역 완료 후 번역 결과창 액티브 처리 위함.
            workspace.Update(53281, true);

            HslTranslateWorker worker = frame.TranslateWorker;
            if (null != worker)
            {
                worker.DoWork -= new DoWorkEventHandler(translateWorker_DoWork);
                worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(translateWorker_RunWorkerCompleted);
            }
             
            worker = null;
        }

        void translateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return;
            }

            HslTranslateManager manager = frame.FrameProxy.GetTranslateManager();
            if (null == manager)
            {
                return;
            }

            // The kind and the GUID of the current slide page are handed to the manager before
            // OnTranslateStart is called.
            manager.OnTranslateType(m_TranslateType);

            manager.SetSlideId(frame.GetSlidePageGUID(frame.GetSlidePageIndex()));

            manager.OnTranslateStart();
        }
    }
}

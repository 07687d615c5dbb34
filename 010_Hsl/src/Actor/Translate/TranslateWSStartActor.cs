/*
 * Starts a translation on the frame's translate worker. OnExecute checks, in order: the remaining
 * amount when the TFOffice option is set, whether the worker is busy (pressing start again stops
 * it instead), the session, and the selected language pair. Only after those checks does it attach
 * its two handlers and start the worker. DoWork resolves an automatic translation type, records
 * the current slide id and starts the translation. RunWorkerCompleted detaches both handlers and
 * updates the frame window.
 */
using System.ComponentModel;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hsl.Actor.Tool;
using HncOfficeModule;
using HncParameterSetModule;
using HslAppModule;

namespace Hsl.Actor.Translate
{
    class TranslateWSStartActor : HslActor
    {
        #region Protected Method
        protected override bool OnExecute(HncParameterSet set)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return false;

            var translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return false;

            // 사용 가능량이 존재하지 않으면, Translate를 수행하지 않는다.
            if (HslApp.ControlEngine.Framework.IsOption("TFOffice"))
            {
                // A remaining amount of exactly 0 blocks the run with a warning, and this check
                // applies only with the TFOffice option.
                if (translateManager.GetTranslateRemainAmount() == 0)
                {
                    HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_STATUS_EXCEED_DAILY_LIMIT_AMOUNT"), "");
                    return false;
                }
            }

            HslTranslateWorker worker = frame.TranslateWorker;
            if (worker == null)
                return false;

            // While the worker is busy, this run turns on cancellation support, stops the worker
            // and returns false.
            if (worker.IsBusy == true)
            {
                worker.WorkerSupportsCancellation = true;
                worker.StopWorker();
                return false;
            }

            // The ready signal is sent before the session and language checks, so it happens even
            // when those checks then fail.
            translateManager.OnTranslateReady();
            var proxyUi = new HncTranslatorSessionUIProxy();
            if (proxyUi == null)
                return false;
            if (proxyUi.IsLogined() == true)
            {
                // 인증서가 유효한지 체크(주기적으로 인증이 필요한 셋팅에서 동작)
                if (!proxyUi.CheckValidSession())
                {
                    HslApp.Framework.WarningMessage(HslApp.StringManager.GetString("IDS_TRANS_STATUS_INVALID_USER_TOKEN"), "");
                    NetfficeUtil.LogoutNetffice();
                    HslApp.Framework.Update(4096);

                    // An invalid session returns true after logging out, not false.
                    return true;
                }

                // 정해진 언어 쌍 체크, 문서언어 항목을 체크하고, 사용가능하지 않으면 경고창 띄우기
                if (!translateManager.CheckSelectedLanguagePair())
                    return false;
            }
            else
            {
                // 정해진 언어 쌍 체크, 문서언어 항목을 체크하고, 사용가능하지 않으면 경고창 띄우기
                if (!translateManager.CheckSelectedLanguagePair())
                    return false;
            }

            // Attaching here and detaching in RunWorkerCompleted keeps one subscription per run.
            if (worker.IsBusy == false)
            {
                worker.DoWork += translateWorker_DoWork;
                worker.RunWorkerCompleted += translateWorker_RunWorkerCompleted;
                worker.RunWorkerAsync();
            }
            return true;
        }
        #endregion

        #region Event Handler
        private void translateWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslTranslateWorker worker = frame.TranslateWorker;

            if (worker != null)
            {
                worker.DoWork -= translateWorker_DoWork;
                worker.RunWorkerCompleted -= translateWorker_RunWorkerCompleted;
            }

            frame.FrameWindow.Update(4096);
        }
        private void translateWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            HslFrame frame = HslApp.Instance.Current;
            if (frame == null)
                return;

            HslTranslateManager translateManager = frame.FrameProxy.GetTranslateManager();
            if (translateManager == null)
                return;

            var marker = frame.GetMarker();
            if (marker == null)
                return;
    
            int translateType = translateManager.GetTranslateType();

            // With Type_Auto, the type comes from the selection: selected text during text editing
            // comes first, then any selected shape, otherwise a partial page. The choice is stored
            // back on the manager. For example, editing text with no text selected while one shape
            // is selected gives Type_SelectShape.
            if (translateType == (int)TranslateType.Type_Auto)
            {
                if (marker.IsTextEditing() && marker.IsSelectionText())
                    translateType = (int)TranslateType.Type_SelectText;
                else if (frame.GetSelectShapeCount() > 0)
                    translateType = (int)TranslateType.Type_SelectShape;
                else
                    translateType = (int)TranslateType.Type_PartialPage;

                translateManager.OnTranslateType(translateType);
            }

            // The slide id recorded here is what TranslateInsertAllActor compares before applying
            // all results.
            var slideID = frame.GetSlidePageGUID(frame.GetSlidePageIndex());
            translateManager.SetSlideId(slideID);
            translateManager.OnTranslateStart();
        }
        #endregion
    }
}

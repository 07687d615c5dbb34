/*
 * Opens the IDC_Translate workspace when the web check passes, then queues a Background-priority
 * step that sets the current frame's translate manager to document translation and runs
 * TranslateWSStart.
 */
using Hnc.Controls;
using System;
using System.Windows;
using System.Windows.Documents;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using HncOfficeModule;
using HslAppModule;
using System.Windows.Threading;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 번역하기 시작
    /// </summary>
    class TranslateTextActor : HslWorkspaceViewActor
    {
        public TranslateTextActor()
        {
            // 자식(도구 > 문서 번역하기)
            WorkspaceId = "IDC_Translate";
        }


        protected override bool OnRun(RunEventArgs args)
        {
            if (!NetfficeUtil.CheckEnableWeb())
            {
                return false;
            }

            // 기본 동작 실행
            base.OnRun(args);

            // The queued step looks up the current frame again when it runs, and does nothing if
            // there is no frame or no translate manager. True is returned before the step runs,
            // and the base run's result is ignored.
            HslApp.ControlEngine.FrameSite.CurrentFrame.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    HslFrame currentFrame = HslApp.Instance.Current;
                    if (null == currentFrame)
                    {
                        return;
                    }

                    HslTranslateManager manager = currentFrame.FrameProxy.GetTranslateManager();
                    if (null == manager)
                    {
                        return;
                    }

                    manager.OnTranslateType((int)HslTranslateManager.Type.DocumentTranslate);
                    HslApp.ControlEngine.ActorManager.Run("TranslateWSStart", null);

                }), DispatcherPriority.Background, null);



            return true;
        }
    }
}

/*
 * Opens the IDC_Translate workspace when NetfficeUtil.CheckEnableWeb passes, then queues a step
 * that switches the translate manager to slide translation and runs the TranslateWSStart actor.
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
    /// 슬라이드 번역하기 시작
    /// </summary>
    class TranslateSlideActor : HslWorkspaceViewActor
    {
        public TranslateSlideActor()
        {
            // 자식(서식 > 슬라이드 번역하기)  : HFMC_TOOL_TRANSLATE_SLIDE_GROUP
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

            // BeginInvoke at Background priority returns at once, so true is returned before the
            // step runs, and work already queued at higher priority runs first. The current frame
            // is looked up again inside the step, and the base run's result is ignored.
            HslApp.ControlEngine.FrameSite.CurrentFrame.Dispatcher.BeginInvoke(
                new Action(() =>
                {
                    HslFrame currentFrame = HslApp.Instance.Current;
                    if (null == currentFrame)
                    {
                        return;
                    }

                    HslUIHelper helper = currentFrame.GetUIHelper();
                    if (null == helper)
                    {
                        return;
                    }
                    // The step stops unless a UI helper exists and reports IsSlideTranslate as
                    // true.
                    if (false == helper.IsSlideTranslate())
                    {
                        return;
                    }

                    HslTranslateManager manager = currentFrame.FrameProxy.GetTranslateManager();
                    if (null == manager)
                    {
                        return;
                    }

                    // The manager is switched to the slide type before TranslateWSStart runs, so
                    // that actor starts with slide translation selected.
                    manager.OnTranslateType((int)HslTranslateManager.Type.SlideTranslate);
                    HslApp.ControlEngine.ActorManager.Run("TranslateWSStart", null);

                }), DispatcherPriority.Background, null);


            return true;
        }
    }
}

/*
 * Opens the IDC_Translate workspace through the base run, but only when
 * NetfficeUtil.CheckEnableWeb succeeds.
 */
using Hnc.Controls;
using System.Windows;
using System.Net.NetworkInformation;
using System.Windows.Controls;
using HslAppModule;

namespace Hsl.Actor.Tool
{
    /// <summary>
    /// 번역 언어 선택하기
    /// </summary>
    class SelectTranslationLanguageActor : HslWorkspaceViewActor
    {
        public SelectTranslationLanguageActor()
        {
            WorkspaceId = "IDC_Translate";
        }


        protected override bool OnRun(Hnc.Controls.RunEventArgs args)
        {
            // On failure, false is returned and nothing opens. Otherwise the base result is
            // ignored and true is returned.
            if (!NetfficeUtil.CheckEnableWeb())
            {
                return false;
            }
            // 기본 동작 실행
            base.OnRun(args);

            return true;
        }
    }
}

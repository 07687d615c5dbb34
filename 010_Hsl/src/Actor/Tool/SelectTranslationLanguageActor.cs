using Hsl.Constants;
using Talretec.Controls.Commands.Actor;
using Talretec.Controls.Framework;
using HOfficeResources;
using Talretec.Controls;
using HVy;
using HwpControls;
using Hwp.UI;
using TalretecMathEditorModule;
using System.Windows;
using System.Net.NetworkInformation;
using Talretec.Net;
using System.Windows.Controls;
using Talretec.Controls.Menu;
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


        /// <summary>
        /// Only opens the shared translate workspace. The web check comes first, and the method
        /// returns true whether or not base.OnRun succeeded.
        /// </summary>
        protected override bool OnRun(Talretec.Controls.RunEventArgs args)
        {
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

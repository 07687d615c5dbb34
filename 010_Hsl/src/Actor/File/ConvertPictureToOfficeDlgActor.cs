using System;
using System.IO;

using Talretec.Controls;
using TalretecOfficeModule;
using TalretecParameterSetModule;

using Talretec.Office.Env;
using Talretec.Office.Resource;
using Talretec.Office.Dlg;
using Talretec.Model;
using Talretec.Svgs;
using Hsl.Util;
using HslAppModule;
using Hsl.Dlg;

namespace Hsl.Actor.File
{
    class ConvertPictureToOfficeDlgActor : HslFrameActor
    {
        /// <summary>
        /// Hands off to OcrManager with the "ConvertToPPTXDlg" id. The command succeeds only if
        /// ExcuteHocr does.
        /// </summary>
        protected override bool OnRun(RunEventArgs args)
        {
            if ( !OcrManager.Instance.ExcuteHocr( HslApp.ControlEngine, OcrConversionSettingsDlg.Type.ConvertToOffice, "ConvertToPPTXDlg" ) )
                return false;

            return true;
        }
    }
}

/*
 * Hands conversion of pictures to a presentation to the OCR manager with the convert-to-Office
 * settings, and fails when that call reports false.
 */
using System;
using System.IO;

using Hnc.Controls;
using HncOfficeModule;
using HncParameterSetModule;

using Hnc.Office.Dlg;
using Hsl.Util;
using HslAppModule;
using Hsl.Dlg;

namespace Hsl.Actor.File
{
    class ConvertPictureToOfficeDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if ( !OcrManager.Instance.ExcuteHocr( HslApp.ControlEngine, OcrConversionSettingsDlg.Type.ConvertToOffice, "ConvertToPPTXDlg" ) )
                return false;

            return true;
        }
    }
}

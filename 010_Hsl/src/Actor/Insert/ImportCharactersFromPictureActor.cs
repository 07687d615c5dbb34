/*
 * Runs OCR on the original image of the current frame's marker and imports the recognized text
 * through the control engine. The method returns false, without doing anything, when args, its
 * command or the command name is null, or when there is no current frame or marker.
 */
using System;
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hsl.Define;
using Hnc.Controls.Widgets;
using Hnc.Controls;
using Hnc.Controls.Views;
using Hnc.Controls.Native;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using Hnc.Office.Dlg;
using Hnc.Office.Util;
using Hnc.Office;

namespace Hsl.Actor.Insert
{
    class ImportCharactersFromPictureActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (null == args || null == args.Command || null == args.Command.Name)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            HslMarker marker = frame.GetMarker();
            if (null == marker)
            {
                return false;
            }
            // The native bitmap handle is freed with DeleteObject after the OCR call, whatever
            // that call returned. The OCR result is then returned unchanged.
            IntPtr hBitmap = marker.GetOriginImage();
            bool bResult = OcrManager.Instance.ImportTextFromBitmap(HslApp.ControlEngine, hBitmap);
            Hnc.Controls.Native.NativeMethods.DeleteObject(hBitmap);
            return bResult;
        }
    }
}

/*
 * Starts OCR conversion in image mode, passing the command name. It returns false when args, its
 * command or the command name is null.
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
using Hnc.Office.Dlg;
using System.Drawing;
using Hnc.Office;
namespace Hsl.Actor.Insert
{
    class ImportCharactersFromPictureDlgActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (null == args || null == args.Command || null == args.Command.Name)
            {
                return false;
            }
            // Image is converted to int and back to the same enum type, which leaves the value
            // unchanged.
            int nType = (int)Hnc.Office.Dlg.OcrConversionSettingsDlg.Type.Image;
            return OcrManager.Instance.ExcuteHocr(HslApp.ControlEngine, (Hnc.Office.Dlg.OcrConversionSettingsDlg.Type)nType, args.Command.Name);
        }
    }
}

using System;
using Hnc.Controls;
using Hnc.Office.Dlg;
using HncParameterSetModule;

namespace Hsl.Actor
{
    /// <summary>
    /// Runs character recognition for the picture commands: the conversion settings dialog named
    /// by the command is shown for the kind of conversion, and the text of a bitmap is read.
    /// </summary>
    class OcrManager
    {
        private static readonly OcrManager instance = new OcrManager();

        public static OcrManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Returns true only when the settings dialog is confirmed.
        /// </summary>
        public bool ExcuteHocr(Engine engine, OcrConversionSettingsDlg.Type type, string dlgName)
        {
            using (OcrConversionSettingsDlg dlg = new OcrConversionSettingsDlg(engine, dlgName))
            {
                dlg.Set = new HncParameterSet((int)type);
                return dlg.ShowDialog() == true;
            }
        }

        /// <summary>
        /// No recognition engine ships with the program, so no text is read from the bitmap.
        /// </summary>
        public bool ImportTextFromBitmap(Engine engine, IntPtr hBitmap)
        {
            return false;
        }
    }
}

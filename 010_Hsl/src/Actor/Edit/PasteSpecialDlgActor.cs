/*
 * Replaces the usual dialog popup with a native paste-special dialog owned by the current frame
 * window. It fills the engine set with action 0x80ac's defaults, registers a fixed list of
 * clipboard formats with localized labels, and shows the dialog. Only when the user confirms and a
 * selection exists are the chosen OLE details copied into the engine set and the action executed.
 * The action and the dialog are disposed on every path, and the method always returns 0.
 */
namespace Hsl.Actor.Edit
{
    using global::HncParameterSetModule;
    using Hsl;
    using HslAppModule;

    internal class PasteSpecialDlgActor : HslDlgActor
    {
        protected override int OnPopup(ref HncParameterSet engineSet)
        {
            int num;
            // The owner window comes from FrameManager.CurrentFrame, while the action is created
            // on HslApp.Instance.Current.
            HncBaseModule.PasteSpecialOLEDlg dlg = new HncBaseModule.PasteSpecialOLEDlg(HslApp.FrameManager.CurrentFrame.GetWindowHandle(true));
            HslFrame current = HslApp.Instance.Current;
            HncParameterSetModule.HncAction action = current.CreateAction(0x80ac);
            // engineSet is a ref parameter, so the caller receives this new set holding the
            // defaults and, after a confirmed choice, the user's selection.
            engineSet = new HncParameterSet(0);
            action.GetDefault(engineSet);
            // Each label is looked up by string key just before its AddFormat call, and formats
            // are registered in the order written here.
            string str = HslApp.StringManager.GetString("IDS_ClipbordFormat_HShowNative", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.HSC_FORMAT_HWP_NATIVE), 1, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_MsObject", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.HSC_FORMAT_OBJECTDESCRIPTOR), 1, str, false, false);
            // The embedded-object and link-source entries take "%s" as their label and pass true
            // as the fourth argument, unlike the other entries.
            dlg.AddFormat(HncBaseModule.ClipboardFormat.EmbeddedObject, 8, "%s", true, false);
            dlg.AddFormat(HncBaseModule.ClipboardFormat.LinkSource, 4, "%s", true, true);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_MetaFile", false);
            dlg.AddFormat(3, 0x20, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Dib", false);
            dlg.AddFormat(8, 1, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Bitmap", false);
            dlg.AddFormat(2, 0x10, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Text", false);
            dlg.AddFormat(1, 1, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Unicode", false);
            dlg.AddFormat(13, 1, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Tiff", false);
            dlg.AddFormat(6, 5, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Html", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.HSC_FORMAT_HTML), 1, str, false, false);
            // The object-descriptor entry and the EMF entry share the same MsObject label key.
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_MsObject", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.EMF_Format), 5, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Png", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.PNG_FORMAT_DEFINED_BY_HSC), 5, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Gif", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.GIF_FORMAT_DEFINED_BY_HSC), 5, str, false, false);
            str = HslApp.StringManager.GetString("IDS_ClipbordFormat_Jpeg", false);
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.JPEG_FORMAT_DEFINED_BY_HSC), 5, str, false, false);
            // The file-name entry uses the fixed label "FileName" instead of a string key.
            dlg.AddFormat(HslClipboardFormat.GetClipboardFormat(ClipboardFormatType.HSC_FORMAT_FILENAME), 5, "FileName", false, false);
            string caption = HslApp.StringManager.GetString("IDS_PasteSpecial", false);
            // A null or empty caption lookup skips SetCaption.
            if (!string.IsNullOrEmpty(caption))
            {
                dlg.SetCaption(caption);
            }
            if (dlg.ShowDialog())
            {
                // The dialog was confirmed without a selection: both objects are disposed and 0 is
                // returned without running the action.
                if (dlg.SelectedOLEInfo == null)
                {
                    action.Dispose();
                    dlg.Dispose();
                    return 0;
                }
                // Copies the selection into engine items: SelectedType to 0x7001, ClipboardFormat
                // to 0x700a, DrawAspect to 0x7004, IconPath to 0x7005, IconMM to 0x7006, IconWidth
                // to 0x7007 and IconHeight to 0x7008.
                engineSet.SetUInt(0x7001, 6, dlg.SelectedOLEInfo.SelectedType);
                engineSet.SetInt(0x700a, 4, dlg.SelectedOLEInfo.ClipboardFormat);
                engineSet.SetInt(0x7004, 4, dlg.SelectedOLEInfo.DrawAspect);
                engineSet.SetString(0x7005, dlg.SelectedOLEInfo.IconPath);
                engineSet.SetInt(0x7006, 4, dlg.SelectedOLEInfo.IconMM);
                engineSet.SetInt(0x7007, 4, dlg.SelectedOLEInfo.IconWidth);
                engineSet.SetInt(0x7008, 4, dlg.SelectedOLEInfo.IconHeight);
                // The result of Execute is not passed on; the method returns 0 whether or not the
                // action succeeds.
                action.Execute(engineSet);
            }
            action.Dispose();
            dlg.Dispose();
            num = 0;
            return num;
        }
    }
}

/*
 * Shows the OLE insert dialog, fills the CreateOLE action's default parameters with the chosen
 * object and executes that action. The dialog is owned by the current frame's window. The
 * engineSet passed in by ref is replaced by a fresh set holding the action defaults. Class ids
 * listed in those defaults are kept out of the dialog. After the user confirms, the file is
 * checked against the image filter before anything is inserted. Every path returns 0.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HncParameterSetModule;
using HncOfficeModule;
using HslAppModule;
using Hnc.Controls.Widgets;
using Hsl.Define;

namespace Hsl.Actor.Insert
{
    class InsertOLEDlgActor : HslDlgActor
    {
        protected override int OnPopup(ref HncParameterSetModule.HncParameterSet engineSet)
        {
            HncBaseModule.InsertOLEDlg dlg = new HncBaseModule.InsertOLEDlg(HslApp.FrameManager.CurrentFrame.GetWindowHandle(true));
            HslFrame frame = HslApp.Instance.Current;

            HncAction action = frame.CreateAction((int)HncAppAction.CreateOLE);
            engineSet = new HncParameterSetModule.HncParameterSet(0);
            action.GetDefault(engineSet);

            if (engineSet.ItemExist((int)HslDef.InsertOLE.PARA_EXCLUDE_CLSID))
            {
                // Each array entry is parsed with new Guid(string), which throws a FormatException
                // for text that is not a valid GUID.
                HncParameterSetModule.HncParameterArray palEx = new HncParameterSetModule.HncParameterArray(0);
                palEx = engineSet.GetItemArray((int)HslDef.InsertOLE.PARA_EXCLUDE_CLSID);
                List<Guid> guids = new List<Guid>();
                string exString = string.Empty;
                for (int i = 0; i < palEx.GetCount(); i++)
                {
                    exString = palEx.GetString(i);
                    guids.Add(new Guid(exString));
                }
                dlg.SetClassIdExclude(guids);
            }

            if (dlg.ShowDialog())
            {
                // When the image filter rejects the selected file, a keyed security error is shown
                // and nothing is inserted.
                if (!Hnc.Office.Util.DrawUtil.IsImageFilterEnabled(dlg.SelectedOLEInfo.FilePath))
                {
                    ((Hnc.Controls.Framework)HslApp.Framework).ErrorMessageUsingKey("IDS_HNC_BASE_ERROR_PREVENT_BY_SECURITY");
                    dlg.Dispose();
                    return 0;
                }

                if (null == dlg.SelectedOLEInfo)
                {
                    action.Dispose();
                    dlg.Dispose();
                    return 0;
                }
                // The icon path is cleared first so that it is present only when the icon aspect
                // is chosen; the icon block below adds it back.
                engineSet.RemoveItem((int)HslDef.InsertOLE.PARA_ICON_PATH);
                // Guid.ToString() gives the plain hyphenated form. The doubled braces in the
                // format string add literal braces around it, giving "{xxxxxxxx-xxxx-…}".
                string sid = string.Format("{{{0}}}", dlg.SelectedOLEInfo.GUID.ToString());
                engineSet.SetString((int)HslDef.InsertOLE.PARA_CLSID, sid);
                engineSet.SetUInt((int)HslDef.InsertOLE.PARA_INSERT_TYPE, 6, dlg.SelectedOLEInfo.SelectedType);
                engineSet.SetInt((int)HslDef.InsertOLE.PARA_TYPE, (int)HncParaType.hnc_int, dlg.SelectedOLEInfo.DrawAspect);
                engineSet.SetString((int)HslDef.InsertOLE.PARA_INSERT_FILE_PATH, dlg.SelectedOLEInfo.FilePath);
                // The four icon items are written only when DrawAspect equals DRAW_ASPECT_ICON.
                // Otherwise the icon path stays removed and the icon sizes keep their default
                // values.
                if (OleLinksAttributes.DrawFlags.DRAW_ASPECT_ICON == (OleLinksAttributes.DrawFlags)(dlg.SelectedOLEInfo.DrawAspect))
                {
                    engineSet.SetString((int)HslDef.InsertOLE.PARA_ICON_PATH, dlg.SelectedOLEInfo.IconPath);
                    engineSet.SetInt((int)HslDef.InsertOLE.PARA_ICON_MM, (int)HncParaType.hnc_int, dlg.SelectedOLEInfo.IconMM);
                    engineSet.SetInt((int)HslDef.InsertOLE.PARA_ICON_WIDTH, (int)HncParaType.hnc_int, dlg.SelectedOLEInfo.IconWidth);
                    engineSet.SetInt((int)HslDef.InsertOLE.PARA_ICON_HEIGHT, (int)HncParaType.hnc_int, dlg.SelectedOLEInfo.IconHeight);
                }
                action.Execute(engineSet);
            }
            // This clean-up runs both after a cancelled dialog and after a successful insert.
            action.Dispose();
            dlg.Dispose();
            return 0;
        }
    }
}

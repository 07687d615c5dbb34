/*
 * Inserts the screenshot picked in a list. It also provides the static InsertImage that the
 * whole-window capture actor uses as well. InsertImage saves the image to a temporary PNG, wraps
 * that path in an import subset, has the current frame run the action, and then deletes the
 * temporary file.
 */
using System.Collections.Generic;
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
    class InsertScreenShotListActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
            if (null == args)
            {
                return false;
            }

            // The sender must be a List with a selected item whose Image is not null. No selection
            // (-1) or a missing image returns false.
            List list = args.Sender as List;
            if (null == list)
            {
                return false;
            }
            int selIndex = list.SelectedIndex;

            if (selIndex == -1)
            {
                return false;
            }
            // This image stays with the list item and is not disposed here, unlike the captured
            // image in InsertScreenShotActor.
            Hnc.Controls.Image image = list.GetItemAt(selIndex).Image;
            if (null == image)
            {
                return false;
            }

            return InsertImage(image, this.ActionId, this.SetId);
        }

        public static bool InsertImage(Hnc.Controls.Image image, int actionId, int setId)
        {
            if (null == image)
            {
                return false;
            }
            
            // The temporary name is unique through a GUID and ends in png. If SavePng fails, false
            // is returned before any parameter set is created.
            string sPath = Hnc.Office.Util.PathUtil.GetTempGuidFileName("png");
            if (false == image.SavePng(sPath))
            {
                return false;
            }
            HncParameterSetModule.HncParameterSet engineSet = new HncParameterSetModule.HncParameterSet(setId);

            HncParameterSetModule.HncParameterSet setBasrImportInfo = new HncParameterSetModule.HncParameterSet((int)Hsl.Define.HslDef.HslParaSet.BasrParaset_Import);
			// The import subset takes a one-element array holding the PNG path. The import format
			// is set to 1 with type code 6.
			HncParameterArray ImportFileName = new HncParameterArray(1);
			ImportFileName.SetString(0, sPath);
            setBasrImportInfo.SetItemArray((int)Hsl.Define.HslDef.BasrImportPara.ImportFileName, ImportFileName);
            setBasrImportInfo.SetUInt((int)Hsl.Define.HslDef.BasrImportPara.ImportFormat, 6, 1);
            engineSet.SetItemSet((int)Hsl.Define.HslDef.ScreenShotPara.ImportInfo, setBasrImportInfo);

            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }
            // The temporary PNG is removed only after the action has run, because the action reads
            // the image from that path. True is returned once the action has been issued; its
            // outcome is not inspected.
            frame.ExecuteSetAction(actionId, engineSet);
            engineSet.Dispose();
            engineSet = null;
            Hnc.Office.Util.PathUtil.Remove(sPath);
            return true;
        }
    }
}

/*
 * Captures the current frame's window as an image and inserts it through
 * InsertScreenShotListActor.InsertImage, using this actor's action and set ids. It returns false
 * when args is null, when there is no current frame, or when the capture yields no image.
 */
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
using Hnc.Office.Util;
namespace Hsl.Actor.Insert
{
    class InsertScreenShotActor : HslFrameActor
    {
        protected override bool OnRun(RunEventArgs args)
        {
             if (null == args)
            {
                return false;
            }
            HslFrame frame = HslApp.Instance.Current;
            if (null == frame)
            {
                return false;
            }

            // The capture needs both the native window implementation and the view's engine. Both
            // come from the frame's window.
            Hnc.Controls.Image image = CaptureWindowImpl.GetImage(frame.FrameWindow.GetNativeImpl() as FrameWindowImpl, frame.FrameWindow.Engine);
            if (null != image)
            {
                bool bResult = InsertScreenShotListActor.InsertImage(image, this.ActionId, this.SetId);
                // The captured image belongs to this method, so it is disposed once InsertImage
                // has saved and inserted it. The insert result is returned.
                image.Dispose();
                return bResult;
            }
            return false;
        }
    }
}

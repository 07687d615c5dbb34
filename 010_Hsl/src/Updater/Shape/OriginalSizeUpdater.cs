/*
 * Refreshes a picture-size panel. The widget is enabled only while pictures are selected. The
 * original width and height boxes are then filled from the frame's cached transformation set,
 * converted to centimetres with two decimals. Both boxes are blanked when either of the two size
 * items is missing.
 */
using System;

using Hsl;
using Hnc;

using Hnc.Controls;
using Hnc.Controls.Panels;
using Hnc.Controls.Views;
using Hnc.Controls.Widgets;

using HncParameterSetModule;

namespace Hsl.Updater.Shape
{
    internal class OriginalSizeUpdater : HslUpdater
    {
        protected override void
        OnUpdate (
            Widget widget, int flag
            )
        {
            HslFrame frame = HslApp.Instance.Current as HslFrame;
            if (frame == null)
                return;

            HslAppModule.HslUIHelper obUIHelper = frame.GetUIHelper();
            if (obUIHelper == null)
                return;

            // The enabled state is set before the transformation set is read, so it is updated
            // even when the method returns early because that set is missing.
            if (obUIHelper.IsSelectedPictures() == true)
            {
                widget.IsEnabled = true;
            }
            else
            {
                widget.IsEnabled = false;
            }

            HncParameterSet hnpPayloadSet =
                  frame.PropertyCache.GetTransformationSet();
            if(hnpPayloadSet == null)
                return;

            // Both items must exist; if either is absent, both text boxes are cleared together
            // rather than showing one stale value.
            if (!hnpPayloadSet.ItemExist(40970) || !hnpPayloadSet.ItemExist(40971))
            {
                (widget.Find("IDC_OriginalWidth", true) as ITextable).Text = string.Empty;
                (widget.Find("IDC_OriginalHeight", true) as ITextable).Text = string.Empty;

            }
            else
            {
                System.Windows.Size size = obUIHelper.GetOriginalSize(hnpPayloadSet);

                Hnc.Office.Util.Unit widgetUnit = Hnc.Office.Util.Unit.Create(Hnc.Office.Util.Emu.Length);
                // Each dimension goes through LogicalToCm using the Dpi of a unit built from
                // Emu.Length, then is formatted as "{0:F2} cm", for example "3.50 cm".
                float fWidth = Hnc.Office.Util.UnitConverter.LogicalToCm(Convert.ToSingle(size.Width), widgetUnit.Dpi);
                float fHeight = Hnc.Office.Util.UnitConverter.LogicalToCm(Convert.ToSingle(size.Height), widgetUnit.Dpi);

                (widget.Find("IDC_OriginalWidth", true) as ITextable).Text = string.Format("{0:F2} cm", fWidth);
                (widget.Find("IDC_OriginalHeight", true) as ITextable).Text = string.Format("{0:F2} cm", fHeight);
            }
            hnpPayloadSet = null;
        }
    }
}

/*
 * Shows a color picker offering the colors available for filtering, either cell colors or font
 * colors depending on the flag passed in. The flag chooses the caption and label text and is
 * handed both to the picker and to the filter call. On OK, the chosen color is applied through the
 * shared filter data object before the dialog closes.
 */
namespace Hcl.Dialog
{
    using Hnc.Controls;
    using Hnc.Controls.Panels;
    using Hnc.Controls.Widgets;
    using Hnc.Controls.Native;
    using Hnc.Controls.Views;

    using Hnc.Office;

    using Hcl.Widgets;
    using HclAppModule;

    public class AvailableFilterColorDlg : HclParameterSetDlg
    {
        private FilterColorPicker ColorPicker;
        public HclAutoFilterDataProxy FilterData { get; set; }
        private bool IsCellColor { get; set; }
        
        public AvailableFilterColorDlg(Engine engine, HclMarker marker, HclAutoFilterDataProxy filterData, bool isCellColor)
            : base(engine, "hcell_available_filter_color_dlg.xml")
        {
            this.Marker = marker;
            this.FilterData = filterData;
            this.IsCellColor = isCellColor;
        }

        protected override void OnInitDialog()
        {
            base.OnInitDialog();

            if (IsCellColor)
            {
                this.Caption = this.Engine.StringManager.GetString("IDS_AvailableCellColor");
            }
            else
            {
                this.Caption = this.Engine.StringManager.GetString("IDS_AvailableFontColor");
            }

            var label = Find("IDC_AvailableColorLabel", true) as Label;
            if (label != null)
            {
                if (IsCellColor)
                {
                    label.Caption = this.Engine.StringManager.GetString("IDS_SelectFilterCellColor");
                }
                else
                {
                    label.Caption = this.Engine.StringManager.GetString("IDS_SelectFilterFontColor");
                }
            }

            var linearPanel = Find("IDC_FilterColorPickerPanel", true) as Linear;
            // The picker is created in code with the engine, marker, filter data and flag, and
            // added to the panel from the layout.
            ColorPicker = new FilterColorPicker(this.Engine, this.Marker, FilterData, this.IsCellColor);
            linearPanel.Add(ColorPicker);
        }

        protected override void OnOK()
        {
            int[] color = this.ColorPicker.GetSelectColor();
            // A null array means no color was chosen, so no filter is applied, but the dialog
            // still closes. Otherwise the first three entries go to FilterColor together with the
            // cell-or-font flag.
            if (color != null)
            {
                this.FilterData.FilterColor(color[0], color[1], color[2], this.IsCellColor);
            }

            base.OnOK();
        }
    }
}

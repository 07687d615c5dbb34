// Stand-in for the vendor office framework's GridGuidelineDlg: the grid and guide settings of its set.
using Hnc.Controls.Widgets;

namespace Hnc.Office.Dlg
{
    public class GridGuidelineDlg : ParameterSetDlg
    {
        public enum ItemId
        {
            IDC_DisplayGrid = 2,
            IDC_GridOnShape = 3,
            IDC_DisplayGuide = 4,
            IDC_GuideOnShape = 5,
            IDC_DisplayShapeGuide = 6,
            IDC_DisplayDistance = 7,
            IDC_SnapToGrid = 8,
            IDC_SpanHorizontal = 10,
            IDC_SpanVertical = 11,
        }

        public GridGuidelineDlg(Hnc.Controls.Engine engine) : base(engine, "common_grid_guideline_dlg.xml") { }

        // Each item in the layout's control of its name: the options in check boxes, the grid's spacing in spins.
        protected override void OnInitDialog()
        {
            base.OnInitDialog();
            foreach (ItemId item in System.Enum.GetValues(typeof(ItemId)))
            {
                Hnc.Controls.IView control = Find(item.ToString(), true);
                if (control is ICheckable)
                    Binder.BindCheck((ICheckable)control, Set, (int)item);
                else
                    Binder.BindNumberEdit(control as INumberEditable, Set, (int)item, 10);
            }
        }
    }
}

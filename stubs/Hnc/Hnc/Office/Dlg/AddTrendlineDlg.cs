// Stand-in for the vendor office framework's AddTrendlineDlg: picks the chart series a trendline or error bar is added to.
using Hnc.Controls;

namespace Hnc.Office.Dlg
{
    public class AddTrendlineDlg : ParameterSetDlg
    {
        public AddTrendlineDlg(Engine engine, int captionId, bool isTrendline) : base(engine, "AddTrendlineDlg")
        {
            CaptionId = captionId;
            IsTrendline = isTrendline;
        }

        public int CaptionId { get; private set; }
        public bool IsTrendline { get; private set; }
    }
}

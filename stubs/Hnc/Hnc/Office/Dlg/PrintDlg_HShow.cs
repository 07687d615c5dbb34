// Stand-in for the vendor office framework's PrintDlg_HShow: the slide-show app's print dialog (whole or selected slides).
namespace Hnc.Office.Dlg
{
    public class PrintDlg_HShow : ParameterSetDlg
    {
        public PrintDlg_HShow(Hnc.Frame.FrameEngine frameEngine, bool isSelectSlides) : base(frameEngine.ControlEngine, "common_print_dlg.xml") { IsSelectSlides = isSelectSlides; }

        public bool IsSelectSlides { get; private set; }
    }
}

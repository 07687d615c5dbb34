// Stand-in for the vendor framework's OfficeEditExtSite (the office programs' site for EditExt).
namespace Hnc.Office.Dlg
{
    public class OfficeEditExtSite
    {
        public OfficeEditExtSite(Hnc.Controls.Engine engine) { Engine = engine; }

        public Hnc.Controls.Engine Engine { get; private set; }
    }
}

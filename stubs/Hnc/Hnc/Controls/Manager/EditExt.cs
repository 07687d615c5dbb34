// Stand-in for the vendor framework's EditExt (the text-input extension service shared by edit widgets); keeps the engine and site it was started with.
namespace Hnc.Controls.Manager
{
    public class EditExt
    {
        private static EditExt s_Instance;

        public static EditExt Instance
        {
            get
            {
                if (s_Instance == null)
                    s_Instance = new EditExt();
                return s_Instance;
            }
        }

        public Hnc.Controls.Engine Engine { get; private set; }
        public object Site { get; private set; }

        public void Start(Hnc.Controls.Engine engine, object site)
        {
            Engine = engine;
            Site = site;
        }
    }
}

// Stand-in for the native engine module's HslWSTransitionBase (a workspace pane's model of the document).
namespace HslAppModule
{
    public class HslWSTransitionBase
    {
        private readonly object nativeBase;

        public HslWSTransitionBase(object nativeBase)
        {
            this.nativeBase = nativeBase;
        }

        public int GetTransitionCount() { return default(int); }
        public void LoadTransitionInfo() {  }
        public int GetTransitionIndexToGroupIndex(int p0, ref int p1, ref int p2) { return default(int); }
        public string GetTransitionName(int p0) { return default(string); }
    }
}
